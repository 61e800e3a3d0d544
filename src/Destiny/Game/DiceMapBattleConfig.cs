using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class DiceMapBattleConfig
    {
        [ProtoMember(1)]
        public int Position { get; set; }

        /// <summary>
        /// Chance is a plain int, and this type does not fix its scale.
        /// </summary>
        [ProtoMember(2)]
        public int Chance { get; set; }

        [ProtoMember(3)]
        public int BattleID { get; set; }

        [ProtoMember(4)]
        public int AttributeLevel { get; set; }

        [ProtoMember(5)]
        public int AbilityLevel { get; set; }

        [ProtoMember(6)]
        public int DropGroupID { get; set; }
    }
}
