using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The wire form of a dice map event (IDiceMapEvent.ToDisplay).
    /// </summary>
    [ProtoContract]
    public class DiceMapEventDisplay
    {
    }
}
