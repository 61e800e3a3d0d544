using System;

namespace Destiny.Game
{
    /// <summary>
    /// 活动界面助手.
    /// </summary>
    public static class ActivityUIHelper
    {
        /// <summary>
        /// The progress of one objective group of the special activity with this UniqueID, or null.
        /// </summary>
        public static SpecialActivityProgress GetSpecialProgress(GamerSpecialActivityData data, Guid uniqueID, int group)
        {
            return data.ProgressList.Find(t => t.UniqueID == uniqueID && t.Group == group);
        }

        /// <summary>
        /// Where today stands against day dayParam of the activity (day 1 is the day of
        /// StartTime): 0 before that day, 1 on it, 2 after it. A dayParam that is not a number
        /// counts as day 1.
        /// </summary>
        public static int IsDay(SpecialActivity data, string dayParam)
        {
            int day;
            if (!int.TryParse(dayParam, out day))
            {
                day = 1;
            }
            int today = (int)(TimeHelper.Now.Date - data.StartTime.Date).TotalDays + 1;
            if (today < day)
            {
                return 0;
            }
            return today == day ? 1 : 2;
        }
    }
}
