/*
 * Quest kinds, implicit from Unknown at 0 to NewGamerQuest at 11.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Destiny.Game
{
    /// <summary>
    /// DefaultValue records Unknown, matching the 0 default.
    /// </summary>
    [Serializable]
    [DefaultValue(QuestType.Unknown)]
    public enum QuestType
    {
        Unknown,
        Main,
        Daily,
        Adventure,
        Guild,
        Activity,
        Event,
        Drama,
        DramaBranch,
        Hidden,
        DramaKey,
        NewGamerQuest,
        /// <summary>
        /// Repeat is pinned to 14, leaving 12 and 13 unused; AdventureGuide and Avatar follow as 15
        /// and 16.
        /// </summary>
        Repeat = 14,
        AdventureGuide,
        Avatar
    }
}
