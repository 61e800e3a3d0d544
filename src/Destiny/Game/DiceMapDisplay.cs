using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The dice map the gamer is on, as the server sends it.
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class DiceMapDisplay
    {
    }
}
