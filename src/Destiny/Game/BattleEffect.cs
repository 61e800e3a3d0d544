using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class BattleEffect
    {
        /// <summary>
        /// EffectValues starts empty so entries can be added at once. The values are kept as raw
        /// strings and are not parsed here.
        /// </summary>
        public BattleEffect()
        {
            EffectValues = new List<string>();
        }

        [ProtoMember(1)]
        public int Group { get; set; }

        [ProtoMember(2)]
        public int Order { get; set; }

        [ProtoMember(3)]
        public int NextOrder { get; set; }

        [ProtoMember(4)]
        public int LeftOrder { get; set; }

        [ProtoMember(5)]
        public int RightOrder { get; set; }

        [ProtoMember(6)]
        public int EffectID { get; set; }

        [ProtoMember(7)]
        public List<string> EffectValues { get; set; }
    }
}
