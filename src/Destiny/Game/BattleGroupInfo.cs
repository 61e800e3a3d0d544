using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A raid boss battle group, kept by GamerRaidBossData by key.
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class BattleGroupInfo
    {
    }
}
