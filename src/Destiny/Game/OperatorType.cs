/*
 * Two operator kinds; Slider is 0, so it is the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum OperatorType
    {
        Slider,
        Click
    }
}
