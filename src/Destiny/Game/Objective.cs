using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Code and Param are free text, and nothing in this class interprets them.
    /// </summary>
    [ProtoContract]
    public class Objective
    {
        [ProtoMember(1)]
        public int Group { get; set; }

        [ProtoMember(2)]
        public ObjectiveTriggerType TriggerType { get; set; }

        [ProtoMember(3)]
        public int TriggerValue { get; set; }

        [ProtoMember(4)]
        public string Code { get; set; }

        [ProtoMember(5)]
        public int MaxStatus { get; set; }

        [ProtoMember(6)]
        public string Param { get; set; }
    }
}
