using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A raid boss battle group, kept by GamerRaidBossData by key.
    /// </summary>
    [ProtoContract]
    public class BattleGroupInfo
    {
    }
}
