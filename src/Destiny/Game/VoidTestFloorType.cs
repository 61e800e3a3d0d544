/*
 * Floor kinds numbered 0 to 4 in declared order.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Destiny.Game
{
    /// <summary>
    /// DefaultValue records None, which is also 0.
    /// </summary>
    [Serializable]
    [DefaultValue(VoidTestFloorType.None)]
    public enum VoidTestFloorType
    {
        None,
        Battle,
        Chest,
        Buff,
        Top
    }
}
