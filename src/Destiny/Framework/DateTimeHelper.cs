using System;

namespace Destiny.Framework
{
    /// <summary>
    /// 时间助手. Weeks run Monday to Sunday; the week holding the 1st is week 1 of its month.
    /// </summary>
    public static class DateTimeHelper
    {
        public static int WeekOfMonth(this DateTime date)
        {
            DateTime first = new DateTime(date.Year, date.Month, 1);
            int firstOffset = ((int)first.DayOfWeek + 6) % 7;
            return (date.Day - 1 + firstOffset) / 7 + 1;
        }

        /// <summary>
        /// How many weeks the month of date touches: the week number of its last day.
        /// </summary>
        public static int WeekInMonth(this DateTime date)
        {
            return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month)).WeekOfMonth();
        }
    }
}
