using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The opponent of the current void test floor.
    /// </summary>
    [ProtoContract]
    public class VoidTestOpponent
    {
    }
}
