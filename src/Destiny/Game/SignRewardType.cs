/*
 * Reward kinds: Unknown is 0, Item is 1 and GameValue is 2.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SignRewardType
    {
        Unknown,
        Item,
        GameValue
    }
}
