/*
 * Protobuf contracts for treasure maps. Treasuremap holds the full run state: hero IDs, reward
 * lists, timing and status. TreasuremapDisplay is a lighter view that carries hero snapshots and
 * answers status questions. TreasureMapHero captures a hero's progression fields. Both map types
 * look up their static TreasuremapSource through SourceCache by MapID, and TreasuremapDisplay also
 * compares that source's required level against the local gamer's level.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// Field numbers identify each member on the wire, so renumbering or reusing one breaks data
    /// serialized with the earlier layout.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class Treasuremap
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MapID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DateTime StartDate;
        /// <summary>
        /// Holds plain hero IDs, whereas TreasuremapDisplay keeps full TreasureMapHero snapshots.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> HeroList = new List<int>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Fighting;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TreasuremapGamerStatus Status;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public WorldQuestChallengeMode ExtraRewardChallengeMode;
        /// <summary>
        /// Members 8 and 9 are optional on the wire, unlike every other member of this contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> HeroRequirement = new List<int>();
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<BasicRoleRequirement> BasicRoleRequirement = new List<BasicRoleRequirement>();
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Gender GenderRequire;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<GameValue> NormalValueList = new List<GameValue>();
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Item> ExtraItemList = new List<Item>();
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Item> RareItemList = new List<Item>();
        [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RefreshRequireTimes;
        [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Hour;
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ExtraConfigItemID;
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public TreasuremapExtraRewardStatus ExtraRewardStatus;


        /// <summary>
        /// Looked up on each access rather than stored, so MapID must name an entry the source
        /// cache holds.
        /// </summary>
        public TreasuremapSource Data { get { return SourceCache<TreasuremapSource>.GetSource(MapID); } }


        /// <summary>
        /// Resets timing, the fighting value, heroes and reward lists, but leaves MapID, Status,
        /// requirements, RefreshRequireTimes, Hour, ExtraConfigItemID and ExtraRewardStatus
        /// unchanged. New lists are assigned rather than cleared in place, so code still holding
        /// the old list objects keeps their contents.
        /// </summary>
        public void Clear()
        {
            TotalTime = 0;
            StartDate = DateTime.MinValue;
            Fighting = 0;
            HeroList = new List<int>();
            ExtraItemList = new List<Item>();
            NormalValueList = new List<GameValue>();
            RareItemList = new List<Item>();
        }
    }

    /// <summary>
    /// Member numbers differ from Treasuremap's (TotalTime is 3 here but 2 there), so the two
    /// contracts cannot read each other's bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class TreasuremapDisplay
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MapID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DateTime StartDate;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TotalTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<TreasureMapHero> HeroList = new List<TreasureMapHero>();
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TreasuremapGamerStatus Status;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public WorldQuestChallengeMode ExtraRewardChallengeMode;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> HeroRequirement = new List<int>();
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<BasicRoleRequirement> BasicRoleRequirement = new List<BasicRoleRequirement>();
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Gender GenderRequire;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int RefreshRequireTimes;
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ExtraConfigItemID;

        public TreasuremapSource Data { get { return SourceCache<TreasuremapSource>.GetSource(MapID); } }

        /// <summary>
        /// Any status other than OnGoing or Complete counts as prepare unless the map is locked.
        /// </summary>
        public bool IsPrepare { get { return Status != TreasuremapGamerStatus.OnGoing && Status != TreasuremapGamerStatus.Complete && !IsLocked; } }

        
        /// <summary>
        /// The map stays locked while its RequireLevel exceeds the local gamer's level; equal
        /// levels unlock it, so RequireLevel 20 at gamer level 20 is not locked. Data is fetched
        /// from the cache on each read.
        /// </summary>
        public bool IsLocked { get { return Data.RequireLevel > LocalCache.Gamer.Level; } }

        public bool IsOnGoing { get { return Status == TreasuremapGamerStatus.OnGoing; } }

        public bool IsComplete { get { return Status == TreasuremapGamerStatus.Complete; } }

        /// <summary>
        /// TotalTime is counted in seconds here. For example, StartDate 10:00:00 with TotalTime
        /// 3600 gives 11:00:00.
        /// </summary>
        public DateTime CompleteTime { get { return StartDate.AddSeconds(TotalTime); } }
    }

    [global::ProtoBuf.ProtoContract]
    public class TreasureMapHero
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeroID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int StarLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AwakenLevel;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int BreakThroughLevel;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int UniqueID;

        /// <summary>
        /// Parameterless constructor used when protobuf-net creates instances during
        /// deserialization.
        /// </summary>
        public TreasureMapHero() { }

        /// <summary>
        /// Copies the progression fields from a Hero; Level is not assigned here and keeps its
        /// default of 0.
        /// </summary>
        public TreasureMapHero(Hero hero)
        {
            HeroID = hero.HeroID;
            StarLevel = hero.StarLevel;
            AwakenLevel = hero.AwakenLevel;
            BreakThroughLevel = hero.BreakThroughLevel;
            UniqueID = hero.UniqueID;
        }

        /// <summary>
        /// Resolved through SourceCache by HeroID on each access.
        /// </summary>
        public HeroSource Data { get { return SourceCache<HeroSource>.GetSource(HeroID); } }

        /// <summary>
        /// Wraps this snapshot in a Hero_UI of type Normal for display.
        /// </summary>
        public Hero_UI ToUIData()
        {
            return new Hero_UI(this, HeroUIType.Normal);
        }
    }
}
