using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// With no constructor, a field absent from the data stays null if it is a string and 0 if it
    /// is a number or AnimatorName.
    /// </summary>
    [ProtoContract]
    public class AnimateEffect
    {
        [ProtoMember(1)]
        public AnimateType AnimatorName { get; set; }

        [ProtoMember(2)]
        public string EffectPath { get; set; }

        [ProtoMember(3)]
        public int BeginFrame { get; set; }

        [ProtoMember(4)]
        public int DelayAction { get; set; }

        [ProtoMember(5)]
        public string Transform { get; set; }

        [ProtoMember(6)]
        public int Length { get; set; }

        [ProtoMember(7)]
        public string EndAnimate { get; set; }
    }
}
