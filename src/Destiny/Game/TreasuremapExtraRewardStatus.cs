/*
 * Result codes; Success is 0, so an unset result reads as success.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum TreasuremapExtraRewardStatus
    {
        Success,
        Invalid,
        NoChance,
        FightingInvalid
    }
}
