using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class BattleMonsterConfig
    {
        [ProtoMember(1)]
        public int MobID { get; set; }

        [ProtoMember(2)]
        public int AttributeLevel { get; set; }

        [ProtoMember(3)]
        public int AbilityLevel { get; set; }

        [ProtoMember(4)]
        public int Rank { get; set; }

        [ProtoMember(5)]
        public MobAttributeTargetType TargetType { get; set; }

        [ProtoMember(6)]
        public MobAttributeType MobAttributeType { get; set; }

        [ProtoMember(7)]
        public int MobAttributeID { get; set; }

        [ProtoMember(8)]
        public int Wave { get; set; }

        /// <summary>
        /// Scale reads as 0 when absent, since no constructor sets a default. Every other field
        /// here likewise reads as 0.
        /// </summary>
        [ProtoMember(9)]
        public float Scale { get; set; }

        [ProtoMember(10)]
        public int Position { get; set; }

        [ProtoMember(11)]
        public float PositionOffset { get; set; }
    }
}
