using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Member numbers are the wire identity, so renumbering breaks data already serialized.
    /// </summary>
    [ProtoContract]
    public class AdventureGuideQuestConfig
    {
        [ProtoMember(1)]
        public int QuestID { get; set; }

        [ProtoMember(2)]
        public string Icon { get; set; }

        [ProtoMember(3)]
        public int CompleteLevel { get; set; }
    }
}
