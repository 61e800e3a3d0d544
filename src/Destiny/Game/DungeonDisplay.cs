/*
 * Protobuf contracts for a dungeon run's display state and its shop entries; the computed
 * properties are not serialized.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Destiny.Framework;


namespace Destiny.Game
{
    [ProtoContract]
    public class DungeonDisplay
    {
        [ProtoMember(1)]
        public DateTime ExpiredTime;
        [ProtoMember(2)]
        public DateTime StartTime;
        /// <summary>
        /// True once the start time is strictly earlier than the current time from TimeHelper.Now.
        /// </summary>
        public bool IsStart { get { return StartTime < TimeHelper.Now; } }
        /// <summary>
        /// True only if every check passes: a best floor exists and is Hard or above or has reached
        /// the per-difficulty maximum floor, and the current floor has no battle, no shop, and a
        /// floor number of 0 or less. For example, a Normal best floor below the maximum gives
        /// false.
        /// </summary>
        public bool CanAutoComplete
        {
            get
            {
                bool result = true;
                if (BestFloor == null || (BestFloor.Type < DungeonDifficultType.Hard && BestFloor.Floor < GlobalVar.DungeonMaxFloorPerDifficulty))
                {
                    result = false;
                }
                if (CurrentFloor.BattleID != 0)
                {
                    result = false;
                }
                if (CurrentFloor.HasShop)
                {
                    result = false;
                }
                if (CurrentFloor.Floor > 0)
                {
                    result = false;
                }
                return result;
            }
        }

        [ProtoMember(3)]
        public DungeonFloor BestFloor;
        [ProtoMember(4)]
        public List<DungeonShop> ShopList = new List<DungeonShop>();
        [ProtoMember(5)]
        public DungeonFloor CurrentFloor = new DungeonFloor();
        [ProtoMember(6)]
        public List<DungeonHeroSimple> HeroList = new List<DungeonHeroSimple>();
    }

    [ProtoContract]
    public class DungeonShop
    {
        [ProtoMember(1)]
        public int ID;
        [ProtoMember(2)]
        public int ItemID;
        [ProtoMember(3)]
        public int ItemNumber;
        [ProtoMember(4)]
        public GameValueType CostType;
        [ProtoMember(5)]
        public int CostValue;
        [ProtoMember(6)]
        public int ShopLevel;
        /// <summary>
        /// An ID of 0 marks an empty shop slot.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return ID == 0;
            }
        }
    }
}
