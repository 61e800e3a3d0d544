using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A daily sign or limit-time reward entry (GamerDispatcher).
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class DailySignReward
    {
    }
}
