using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One entry of SoundConfigSource.ConfigList: the sound played for a trigger type and its
    /// parameter. SoundManager keys it as "Type_Param".
    /// </summary>
    [ProtoContract]
    public class SoundConfig
    {
        [ProtoMember(1)]
        public SoundTriggerType Type;

        /// <summary>
        /// May be null; SoundManager reads null as "".
        /// </summary>
        [ProtoMember(2)]
        public string Param;

        [ProtoMember(3)]
        public int SoundID;
    }
}
