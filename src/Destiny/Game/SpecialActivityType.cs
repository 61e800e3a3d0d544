/*
 * Activity kinds, all implicit, from Normal at 0 to Shelter at 28.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SpecialActivityType
    {
        /// <summary>
        /// Normal holds 0 and is the default; members after it are numbered by position, so
        /// inserting one earlier would shift every later value.
        /// </summary>
        Normal,
        MiJing,
        DailyLogin,
        DailyCharge,
        TotalCharge,
        TotalDailyCharge,
        DailyVIPBuy,
        FirstLotteryPayOff,
        LotteryExtraItem,
        LotteryOpen,
        CopyDropActivity,
        LoopReward,
        OnlyShow,
        RMBBuyRMB,
        ArenaRewardActivity,
        Follower,
        LimitLadder,
        ExtraRMBBuy,
        TotalPayRMB,
        MotleyVariety,
        HotTime,
        CBTPayBack,
        DailyMultiTask,
        LimitTimeReward,
        OnlineReward,
        LoginExactDay,
        HeroEatExpUpRatio,
        AFKExtraDrop,
        Shelter
    }
}
