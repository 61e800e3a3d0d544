using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Tracking state of one progress (quest, activity, guide).
    /// </summary>
    [ProtoContract]
    public class ProgressTrack
    {
    }
}
