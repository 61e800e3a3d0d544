using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The opponent of the current void test floor.
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class VoidTestOpponent
    {
    }
}
