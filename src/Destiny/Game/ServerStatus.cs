/*
 * Server states; Closed is 0, so an unset status reads as closed.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum ServerStatus
    {
        Closed,
        OnGoing,
        Hot
    }
}
