/*
 * Two map event kinds, with Story at 0 and Battle at 1.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum MapEventType
    {
        Story,
        Battle
    }
}
