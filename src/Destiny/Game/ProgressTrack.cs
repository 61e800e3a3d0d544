using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Tracking state of one progress (quest, activity, guide).
    /// No field is read in src yet; the progress users only keep the list.
    /// </summary>
    [ProtoContract]
    public class ProgressTrack
    {
    }
}
