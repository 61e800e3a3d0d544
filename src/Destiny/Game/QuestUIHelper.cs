namespace Destiny.Game
{
    /// <summary>
    /// 任务界面助手.
    /// </summary>
    public static class QuestUIHelper
    {
        /// <summary>
        /// The status of a daily activity quest. Handing it in clears its objective list
        /// (DailyActivityDispatcher.DailyActivityQuestComplete), so an empty list means handed in;
        /// otherwise it can be handed in once every objective reaches the group's MaxStatus.
        /// </summary>
        public static QuestHelper.QuestStatus GetDailyActivityStatus(DailyActivityQuest_UI quest)
        {
            DailyActivityProgress progress = quest.Progress;
            if (progress == null || progress.ObjectiveList == null)
            {
                return QuestHelper.QuestStatus.Doing;
            }
            if (progress.ObjectiveList.Count == 0)
            {
                return QuestHelper.QuestStatus.AlreadySubmited;
            }
            Objective objective = quest.Objective;
            if (objective == null)
            {
                return QuestHelper.QuestStatus.Doing;
            }
            for (int i = 0; i < progress.ObjectiveList.Count; i++)
            {
                if (progress.ObjectiveList[i].Status < objective.MaxStatus)
                {
                    return QuestHelper.QuestStatus.Doing;
                }
            }
            return QuestHelper.QuestStatus.CanSubmit;
        }
    }
}
