/*
 * Titles; Unknown holds 0, and Leader, Governor and Normal follow as 1 to 3.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum Title
    {
        Unknown,
        Leader,
        Governor,
        Normal
    }
}
