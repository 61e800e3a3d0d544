/*
 * Notice kinds numbered 0 to 3, with None as the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum NoticeType
    {
        None,
        System,
        Activity,
        TopAD
    }
}
