using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An arena opponent as the server sends it.
    /// GamerArenaData keeps the list.
    /// </summary>
    [ProtoContract]
    public class ArenaGamerDisplay
    {
    }
}
