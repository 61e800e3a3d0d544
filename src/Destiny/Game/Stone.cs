using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A pet stone.
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class Stone
    {
    }
}
