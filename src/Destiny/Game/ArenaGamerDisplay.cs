using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An arena opponent as the server sends it.
    /// No field is read in src yet; GamerArenaData only keeps the list.
    /// </summary>
    [ProtoContract]
    public class ArenaGamerDisplay
    {
    }
}
