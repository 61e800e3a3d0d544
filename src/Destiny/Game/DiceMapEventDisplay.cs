using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The wire form of a dice map event (IDiceMapEvent.ToDisplay).
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class DiceMapEventDisplay
    {
    }
}
