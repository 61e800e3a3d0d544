/*
 * Lottery categories, numbered in declared order from Unknown at 0 to Role6 at 12.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum LotteryType
    {
        Unknown,
        Level0,
        Level1,
        Academy,
        Activity,
        Level2,
        WeeklyLoop,
        Role1,
        Role2,
        Role3,
        Role4,
        Role5,
        Role6,
        /// <summary>
        /// CrossLottery is pinned to 50, so values 13 to 49 name no member.
        /// </summary>
        CrossLottery = 50
    }
}
