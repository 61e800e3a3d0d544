/*
 * Reward source kinds, every value implicit, running from Unknown at 0 to TotalLogin at 53.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Destiny.Game
{
    /// <summary>
    /// DefaultValue names Unknown, which also holds 0.
    /// </summary>
    [Serializable]
    [DefaultValue(RewardType.Unknown)]
    public enum RewardType
    {
        Unknown,
        Sign,
        Arena,
        ArenaRank,
        ArenaKingsRank,
        FriendGift,
        ArenaBestRank,
        TotalSign,
        ChargeRMB,
        MonthVIPCompensate,
        DailyActivePoint,
        VoidTestRank,
        MonthVIPDaily,
        GuildWant,
        GuildWantFail,
        NewFiveDaysEnd,
        MoJingBagFull,
        HireHero,
        SetShadowHero,
        MiJingReward,
        BindMobile,
        LotteryExtra,
        Achievement,
        SDKGift,
        ArenaDailyWin,
        RankingMatchDailyWin,
        MiJingBossReward,
        MiJingBossTicketPayback,
        DailyActivity,
        MiJingBase,
        Share,
        GuildPointDaily,
        ShareCodeBind,
        ShareCodeBuddyLevelUp,
        ArenaBestKingsRank,
        ItemBagFull,
        ArenaScore,
        MaterialBagFull,
        EquipBagFull,
        EnchantStoneBagFull,
        HeroBagFull,
        MotleyVarietyCombine,
        RaidBossRank,
        RaidBossActivityKillReward,
        RaidBossGuildKillReward,
        RaidBossActivityRankReward,
        GuildWarBattleWin,
        GuildWarBattleLose,
        GuildWarFinalWin,
        GuildWarFinalLose,
        ArenaSeason,
        RaidBossSingleKillReward,
        GlobalDonationRankReward,
        /// <summary>
        /// Members are numbered by position alone, so inserting one before this line would renumber
        /// every member after it; any integer already stored or sent would then name a different
        /// member.
        /// </summary>
        TotalLogin
    }
}
