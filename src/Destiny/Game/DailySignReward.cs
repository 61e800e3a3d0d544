using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A daily sign or limit-time reward entry (GamerDispatcher).
    /// </summary>
    [ProtoContract]
    public class DailySignReward
    {
    }
}
