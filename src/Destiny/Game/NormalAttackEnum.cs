/*
 * Normal-attack targeting modes; TheNearest is 0 and so the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum NormalAttackEnum
    {
        TheNearest,
        Random,
        Heal,
        LowParabola,
        HighParabola,
        TheFarest
    }
}
