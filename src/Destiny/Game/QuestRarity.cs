/*
 * Rarity grades with D at 0 rising through SSS at 6.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum QuestRarity
    {
        D,
        C,
        B,
        A,
        S,
        SS,
        SSS
    }
}
