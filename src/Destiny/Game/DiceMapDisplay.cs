using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The dice map the gamer is on, as the server sends it.
    /// </summary>
    [ProtoContract]
    public class DiceMapDisplay
    {
    }
}
