using System;
using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// 时间助手: the server's clock as the client reckons it. GamerDispatcher stores
    /// LocalCache.ClientOffsetTime (server time minus device time, in seconds) whenever the server
    /// tells its time; before that the offset is 0 and the device clock is used.
    /// </summary>
    public static class TimeHelper
    {
        /// <summary>
        /// The server's local time now: the device clock moved by the last known offset.
        /// </summary>
        public static DateTime Now
        {
            get
            {
                return DateTime.Now.AddSeconds(LocalCache.ClientOffsetTime);
            }
        }

        /// <summary>
        /// Whole seconds from 1970-01-01 UTC to Now.
        /// </summary>
        public static long GetUnixTime()
        {
            return Now.GetTimeStamp();
        }

        /// <summary>
        /// Seconds from Now until time, never below 0: a time already past gives 0.
        /// </summary>
        public static double GetRemainTime(DateTime time)
        {
            return Math.Max(0.0, (time - Now).TotalSeconds);
        }
    }
}
