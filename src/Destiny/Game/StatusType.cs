/*
 * Status kinds; Permanence is 0 and therefore the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum StatusType
    {
        Permanence,
        Buff,
        Debuff
    }
}
