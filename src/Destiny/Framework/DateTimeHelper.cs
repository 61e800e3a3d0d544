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

        /// <summary>
        /// Whether time lies between start and end; with inclusive the two ends count as inside.
        /// </summary>
        public static bool IsBetween(this DateTime time, DateTime start, DateTime end, bool inclusive)
        {
            if (inclusive)
            {
                return time >= start && time <= end;
            }
            return time > start && time < end;
        }

        /// <summary>
        /// Whole seconds from 1970-01-01 UTC to time; a time of unspecified kind is taken as local.
        /// </summary>
        public static long GetTimeStamp(this DateTime time)
        {
            return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }

        /// <summary>
        /// Midnight at the start of time's day.
        /// </summary>
        public static DateTime GetTodayZero(this DateTime time)
        {
            return time.Date;
        }
    }
}
