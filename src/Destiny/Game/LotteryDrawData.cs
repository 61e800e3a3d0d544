/*
 * Protobuf records for one lottery's draw state: its ID and Guid, cost, big reward score, item
 * total, draw counts and loop draw progress. LotteryLoopDrawData tracks loop and round numbers
 * with extra items, and LotteryTimes counts daily and total free and paid draws along with the
 * next free time.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class LotteryDrawData
    {
        [ProtoMember(1)]
        public int LotteryID;

        /// <summary>
        /// Tag 4 is declared before tags 2 and 3, but the tag numbers, not declaration order, fix
        /// the wire layout.
        /// </summary>
        [ProtoMember(4)]
        public List<LotteryTimes> TimesRecordList = new List<LotteryTimes>();

        [ProtoMember(2)]
        public Guid UniqueID;

        [ProtoMember(3)]
        public int CostValue;

        [ProtoMember(5)]
        public int BigRewardScore;

        [ProtoMember(6)]
        public int TotalItemNumber;

        [ProtoMember(7)]
        public LotteryLoopDrawData LoopDrawData = new LotteryLoopDrawData();
    }

    [ProtoContract]
    public class LotteryLoopDrawData
    {
        [ProtoMember(1)]
        public int LoopNo;

        [ProtoMember(2)]
        public int LoopRoundNo;

        [ProtoMember(3)]
        public List<Item> ExtraItemList = new List<Item>();
    }

    [ProtoContract]
    public class LotteryTimes
    {
        [ProtoMember(1)]
        public int Times;

        [ProtoMember(2)]
        public int DailyFreeTimes;

        [ProtoMember(3)]
        public int DailyPayTimes;

        [ProtoMember(4)]
        public int TotalFreeTimes;

        [ProtoMember(5)]
        public int TotalPayTimes;

        [ProtoMember(6)]
        public DateTime NextFreeTime;
    }
}
