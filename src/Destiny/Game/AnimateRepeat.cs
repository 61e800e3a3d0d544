using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class AnimateRepeat
    {
        [ProtoMember(1)]
        public AnimateType Type { get; set; }

        [ProtoMember(2)]
        public int StartFrame { get; set; }

        [ProtoMember(3)]
        public int EndFrame { get; set; }

        [ProtoMember(4)]
        public int RepeatTimes { get; set; }

        /// <summary>
        /// Speed reads as 0 when left out of the data, since nothing sets another default.
        /// </summary>
        [ProtoMember(5)]
        public float Speed { get; set; }
    }
}
