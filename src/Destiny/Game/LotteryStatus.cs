/*
 * Three lottery states with implicit values, so Closed is 0 and the default.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum LotteryStatus
    {
        Closed,
        Ongoing,
        Waiting
    }
}
