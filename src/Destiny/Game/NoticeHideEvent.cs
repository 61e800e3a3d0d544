using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One hide condition of a notice, read together with a Value.
    /// </summary>
    [ProtoContract]
    public class NoticeHideEvent
    {
        [ProtoMember(1)]
        public NoticeHideType Type { get; set; }

        [ProtoMember(2)]
        public int Value { get; set; }
    }
}
