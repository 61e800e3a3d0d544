/*
 * Because Unknown holds 0, One through Four carry values 1 to 4.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum MoJingType
    {
        Unknown,
        One,
        Tow,
        Three,
        Four
    }
}
