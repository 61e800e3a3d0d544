using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Music settings of one battle map, an entry of SoundConfigSource.BattleMapConfigList.
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class BattleMapSoundConfig
    {
    }
}
