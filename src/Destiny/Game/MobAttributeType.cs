/*
 * Attribute kinds with implicit values 0 to 6.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum MobAttributeType
    {
        /// <summary>
        /// Unknown at 0 is a separate member from MobAttributeType_Unknown1 (5) and
        /// MobAttributeType_Unknown2 (6).
        /// </summary>
        Unknown,
        MobAttributeType_Defend,
        MobAttributeType_Damage,
        MobAttributeType_Breakout,
        MobAttributeType_Assist,
        MobAttributeType_Unknown1,
        MobAttributeType_Unknown2
    }
}
