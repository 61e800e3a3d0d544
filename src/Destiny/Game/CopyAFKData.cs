/*
 * Protobuf contract holding idle-reward progress: the current copy, accumulated values and items,
 * the last calculation time, activity drop cooldowns, and reward and quick-idle counters.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;


namespace Destiny.Game
{
    [ProtoContract]
    public class CopyAFKData
    {
        [ProtoMember(1)]
        public int CurrentAFKCopyID;

        [ProtoMember(2)]
        public List<GameValue> AFKValueList = new List<GameValue>();

        [ProtoMember(3)]
        public List<Item> AFKItemList = new List<Item>();

        [ProtoMember(4)]
        public DateTime LastCalculateTime;

        [ProtoMember(5)]
        public CopyActivityDropData ActivityDropData = new CopyActivityDropData();

        [ProtoMember(6)]
        public int TotalGetValueRewardTimes;

        [ProtoMember(7)]
        public int TotalGetItemRewardTimes;

        [ProtoMember(8)]
        public int DailyQuickAFKTimes;

        /// <summary>
        /// Has no ProtoMember attribute, so it is not serialized and reads 0 after deserialization.
        /// </summary>
        public int AFKItemCount;
    }
}
