using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One arena fight in the challenge or defence history, as the server sends it.
    /// GamerArenaData keeps the list.
    /// </summary>
    [ProtoContract]
    public class ArenaChallengeHistoryDisplay
    {
    }
}
