using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A voice line keyed by trigger type. The member numbers are wire tags.
    /// </summary>
    [ProtoContract]
    public class MobVoice
    {
        [ProtoMember(1)]
        public VoiceTriggerType Type { get; set; }

        [ProtoMember(2)]
        public string SoundID { get; set; }

        [ProtoMember(3)]
        public string Param { get; set; }
    }
}
