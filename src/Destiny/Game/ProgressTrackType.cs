/*
 * Two tracking kinds; Quest is 0 and SpecialActivity is 1.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum ProgressTrackType
    {
        Quest,
        SpecialActivity
    }
}
