/*
 * Preload categories numbered 0 to 9 in declared order.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum PreLoadType
    {
        /// <summary>
        /// None is 0 and serves as the default.
        /// </summary>
        None,
        BattleMap,
        Effect,
        Model,
        Other,
        Tower,
        UI,
        ZoneEffect,
        ZoneMap,
        ZoneUnit
    }
}
