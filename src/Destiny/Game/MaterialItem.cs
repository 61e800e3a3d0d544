using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Item and count pair, like ItemReward without Group. It is used by ItemSource.MaterialList.
    /// </summary>
    [ProtoContract]
    public class MaterialItem
    {
        [ProtoMember(1)]
        public int ItemID { get; set; }

        [ProtoMember(2)]
        public int Number { get; set; }

        [ProtoMember(3)]
        public GameValueType ValueType { get; set; }
    }
}
