namespace Destiny.Game
{
    /// <summary>
    /// 任务助手.
    /// </summary>
    public static class QuestHelper
    {
        /// <summary>
        /// Where a quest stands: objectives still open, all met and ready to hand in, or handed
        /// in.
        /// </summary>
        public enum QuestStatus
        {
            Doing = 0,
            CanSubmit = 1,
            AlreadySubmited = 2
        }
    }
}
