using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Values are kept exactly as given. This class enforces no range on MinNumber, MaxNumber or
    /// Chance.
    /// </summary>
    [ProtoContract]
    public class ItemDrop
    {
        [ProtoMember(1)]
        public int ItemID { get; set; }

        [ProtoMember(2)]
        public int ItemDropGroupID { get; set; }

        [ProtoMember(3)]
        public int MinNumber { get; set; }

        [ProtoMember(4)]
        public int MaxNumber { get; set; }

        [ProtoMember(5)]
        public int Chance { get; set; }

        [ProtoMember(6)]
        public string Var { get; set; }

        [ProtoMember(7)]
        public int ChanceModifier { get; set; }
    }
}
