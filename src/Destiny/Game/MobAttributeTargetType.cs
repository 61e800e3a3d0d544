/*
 * Target kinds numbered 0 to 10 in declared order, all implicit.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum MobAttributeTargetType
    {
        /// <summary>
        /// Unknown is 0, so an unset field reads as it rather than as
        /// MobAttributeTargetType_Normal, which is 1.
        /// </summary>
        Unknown,
        MobAttributeTargetType_Normal,
        MobAttributeTargetType_Elite,
        MobAttributeTargetType_Boss,
        MobAttributeTargetType_Wanted,
        MobAttributeTargetType_Dungeon,
        MobAttributeTargetType_MagicCrystal,
        MobAttributeTargetType_Void,
        MobAttributeTargetType_Raid,
        MobAttributeTargetType_tutorial,
        MobAttributeTargetType_Special
    }
}
