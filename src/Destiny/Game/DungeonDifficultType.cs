using System;

namespace Destiny.Game
{
    /// <summary>
    /// Difficulty of a dungeon floor; the values are ordered, so "below Hard" compares with &lt;.
    /// Only Hard is named in src; 0 is the lowest difficulty.
    /// </summary>
    [Serializable]
    public enum DungeonDifficultType
    {
        Hard = 1,
    }
}
