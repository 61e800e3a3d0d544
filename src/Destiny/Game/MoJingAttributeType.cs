/*
 * Attribute kinds numbered 0 to 10 in declared order, with Unknown holding 0.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum MoJingAttributeType
    {
        Unknown,
        HitPoint,
        PhysicalAttack,
        SpellAttack,
        PhysicalDefense,
        SpellDefense,
        IncreaseHealing,
        HitRating,
        DodgeRating,
        CriticalRating,
        /// <summary>
        /// CriticalDamage_Percent is 10, the last implicit value.
        /// </summary>
        CriticalDamage_Percent
    }
}
