/*
 * Trigger events from None at 0 through LevelUp at 6.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SpecialShopTriggerType
    {
        None,
        AddHero,
        UpgradeStar,
        CopyFailed,
        SuperRaidBoss,
        VoidTestFailed,
        LevelUp
    }
}
