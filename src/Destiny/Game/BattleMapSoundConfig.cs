using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Music settings of one battle map, an entry of SoundConfigSource.BattleMapConfigList.
    /// </summary>
    [ProtoContract]
    public class BattleMapSoundConfig
    {
    }
}
