using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A pet stone.
    /// </summary>
    [ProtoContract]
    public class Stone
    {
    }
}
