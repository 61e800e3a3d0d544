namespace Destiny.Game
{
    /// <summary>
    /// 奖励助手: the gamer's rewards waiting to be taken (LocalCache.Gamer.RewardList) and taken
    /// before (LocalCache.Gamer.RewardHistoryList).
    /// </summary>
    public static class RewardHelper
    {
        /// <summary>
        /// Whether a reward with this ID waits to be taken.
        /// </summary>
        public static bool IsRewardCanGet(int rewardID)
        {
            return LocalCache.Gamer.RewardList != null && LocalCache.Gamer.RewardList.Exists(t => t.RewardID == rewardID);
        }

        /// <summary>
        /// Whether the reward with this ID has been taken at least once.
        /// </summary>
        public static bool IsRewardGetted(int rewardID)
        {
            return LocalCache.Gamer.RewardHistoryList != null && LocalCache.Gamer.RewardHistoryList.Exists(t => t.RewardID == rewardID && t.TotalNumber > 0);
        }
    }
}
