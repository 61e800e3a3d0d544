using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class AnimateEvent
    {
        [ProtoMember(1)]
        public AnimateType AnimatorName { get; set; }

        /// <summary>
        /// Frame reads as 0 when the data leaves it out.
        /// </summary>
        [ProtoMember(2)]
        public int Frame { get; set; }
    }
}
