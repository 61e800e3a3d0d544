using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class MobModelSource : ISource
    {
        /// <summary>
        /// The three animation lists start empty, so a model saved without them reads back with
        /// lists.
        /// </summary>
        public MobModelSource()
        {
            AnimateEffectList = new List<AnimateEffect>();
            AnimateEventList = new List<AnimateEvent>();
            AnimateRepeatList = new List<AnimateRepeat>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int MobModelID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Model { get; set; }

        [ProtoMember(5)]
        public List<AnimateEffect> AnimateEffectList { get; set; }

        [ProtoMember(6)]
        public List<AnimateEvent> AnimateEventList { get; set; }

        [ProtoMember(7)]
        public int BulletParticleID { get; set; }

        [ProtoMember(8)]
        public int NormalAttackNum { get; set; }

        [ProtoMember(9)]
        public int TakenAttackParticleID { get; set; }

        [ProtoMember(10)]
        public List<AnimateRepeat> AnimateRepeatList { get; set; }

        /// <summary>
        /// A false value is not written. Models saved before this field existed read back as false.
        /// </summary>
        [ProtoMember(11)]
        public bool StopAnimAfterWin { get; set; }

        [ProtoMember(12)]
        public int LongTakenAttackParticleID { get; set; }

        /// <summary>
        /// A float. Protobuf stores it as 32 bits, so values round the same way as in memory.
        /// </summary>
        [ProtoMember(13)]
        public float PositionOffset { get; set; }

        /// <summary>
        /// Alias of MobModelID. Setting SourceID renumbers the model.
        /// </summary>
        public int SourceID { get { return MobModelID; } set { MobModelID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
