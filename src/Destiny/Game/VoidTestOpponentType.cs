/*
 * Difficulty levels; Easy is 0 and Hard is 2.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum VoidTestOpponentType
    {
        Easy,
        Normal,
        Hard
    }
}
