/*
 * Progress kinds from Unknown at 0 to DailyActivity at 6.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum ProgressType
    {
        Unknown,
        /// <summary>
        /// Quest is 1 here but 0 in ProgressTrackType, so converting between the two needs names
        /// rather than integer casts.
        /// </summary>
        Quest,
        Achievement,
        SpecialActivity,
        WorldQuest,
        AdventureGuide,
        DailyActivity
    }
}
