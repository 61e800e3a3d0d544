/*
 * Refresh schedules numbered from None at 0 to FixForever at 9.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SpecialShopRefreshType
    {
        None,
        Daily,
        DayOfWeek,
        DayOfMonth,
        DayOfYear,
        LimitDays,
        LimitAndRefreshDaily,
        Interval,
        Scheduled,
        FixForever
    }
}
