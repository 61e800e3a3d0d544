/*
 * Three states, with Pending at 0 as the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SourceStatus
    {
        Pending,
        Release,
        Obsolete
    }
}
