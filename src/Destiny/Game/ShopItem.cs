using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An entry of a shop: what it costs.
    /// </summary>
    [ProtoContract]
    public class ShopItem
    {
        [ProtoMember(1)]
        public GameValueType CostType;

        [ProtoMember(2)]
        public int CostValue;
    }
}
