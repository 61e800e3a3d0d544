/*
 * Two shop kinds; Normal is 0 and therefore the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SpecialShopType
    {
        Normal,
        Trigger
    }
}
