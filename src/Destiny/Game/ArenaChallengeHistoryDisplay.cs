using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One arena fight in the challenge or defence history, as the server sends it.
    /// No field is read in src yet; GamerArenaData only keeps the list.
    /// </summary>
    [ProtoContract]
    public class ArenaChallengeHistoryDisplay
    {
    }
}
