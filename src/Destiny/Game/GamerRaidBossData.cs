/*
 * Holds raid boss state: invites, joined and created bosses, shop purchases, per-kind challenge
 * records and daily join and trigger counters. Only members with a ProtoMember tag, numbered 1 to
 * 11, are serialized; the display lists, invite and trigger times, shop, score and notification
 * fields stay out of the protobuf form.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Destiny.Game
{
    [ProtoContract]
    public class GamerRaidBossData
    {
        /// <summary>
        /// Keyed by string rather than Guid, mapping each key to a DateTime.
        /// </summary>
        public Dictionary<string, DateTime> SelfInviteTable = new Dictionary<string, DateTime>();
        public List<RaidBossDisplay> ListCurrentRaidBoss = new List<RaidBossDisplay>();
        public List<RaidBossSimpleDisplay> ListSimpleBossDisplay = new List<RaidBossSimpleDisplay>();

        [ProtoMember(5)]
        public List<RaidBossInvite> InviteList = new List<RaidBossInvite>();
        [ProtoMember(6)]
        public List<Guid> JoinedBossList = new List<Guid>();
        [ProtoMember(7)]
        public List<BossCreateRecord> CreateBossRecordList = new List<BossCreateRecord>();
        [ProtoMember(8)]
        public GamerRaidBossBuyData RaidBossBuyData = new GamerRaidBossBuyData();
        /// <summary>
        /// The same challenge record type is kept three times, for single, activity and guild
        /// bosses, under tags 9 to 11.
        /// </summary>
        [ProtoMember(9)]
        public GamerRaidBossChallengeRecord SingleChallengeRecord = new GamerRaidBossChallengeRecord();
        [ProtoMember(10)]
        public GamerRaidBossChallengeRecord ActivityChallengeRecord = new GamerRaidBossChallengeRecord();
        [ProtoMember(11)]
        public GamerRaidBossChallengeRecord GuildChallengeRecord = new GamerRaidBossChallengeRecord();
        public Dictionary<string, BattleGroupInfo> _Temp_BattleGroup = new Dictionary<string, BattleGroupInfo>();
        public List<Guid> JoinOrCreateBossList = new List<Guid>();
        public List<BossCreateRecord> ListMyCreatedBossList = new List<BossCreateRecord>();
        public List<RaidBossInvite_UI> InvitePlayerList = new List<RaidBossInvite_UI>();
        /// <summary>
        /// The daily counters take tags 1 to 4 although they are declared after the lists at 5 to
        /// 8; tag numbers, not declaration order, fix the wire layout.
        /// </summary>
        [ProtoMember(1)]
        public int DailyTriggerSingleBossTimes;
        [ProtoMember(2)]
        public int DailyJoinSingleBossTimes;
        [ProtoMember(3)]
        public int DailyJoinGuildBossTimes;
        [ProtoMember(4)]
        public int DailyJoinActivityBossTimes;
        public DateTime NextGlobalInviteTime;
        public DateTime NextTriggerTime;
        public RaidBossActivity ActivityRadiBoss;
        public RaidBossShop CurrentRaidShop;
        public int RaidBossScore;
        public int RaidBossHistoryScore;
        public DateTime RaidBossNextClearTime;
        public int RaidBossScoreLadder;
        public RaidBossActivityBossConfig CurrentNotifyActRaidBoss;
        /// <summary>
        /// A separate list from RaidBossBuyData.HistoryList, which holds the same history type and
        /// is serialized, while this one is not.
        /// </summary>
        public List<RaidBossShopBuyHistory> RaidShopHistoryList = new List<RaidBossShopBuyHistory>();
        public bool HasNewCreateSingleBoss;
    }

    /// <summary>
    /// Protobuf record of the raid shop's Guid and its buy history; BuyRequestTime has no tag and
    /// is not serialized.
    /// </summary>
    [ProtoContract]
    public class GamerRaidBossBuyData
    {
        [ProtoMember(1)]
        public Guid ShopUniqueID;
        public DateTime BuyRequestTime;
        [ProtoMember(2)]
        public List<RaidBossShopBuyHistory> HistoryList = new List<RaidBossShopBuyHistory>();
    }
}
