using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An item bag (hidden, item, material or enchant stone). The bag type is fixed when it is
    /// built; the server fills the items and the slot counts, and the sizes come from GlobalVar.
    /// </summary>
    [ProtoContract]
    public class ItemPackage : IBagPackage<Item>
    {
        /// <summary>
        /// The bag type travels with the bag, so a bag read on its own keeps its type.
        /// </summary>
        [ProtoMember(5)]
        private BagPackageType _type;

        /// <summary>
        /// For the serializer, which then reads the type.
        /// </summary>
        private ItemPackage()
        {
        }

        public ItemPackage(BagPackageType type)
        {
            _type = type;
        }

        [ProtoMember(1)]
        public List<Item> ItemList { get; set; } = new List<Item>();

        [ProtoMember(2)]
        public int BuyBagNum { get; set; }

        [ProtoMember(3)]
        public int BuyTimes { get; set; }

        [ProtoMember(4)]
        public int ExtraBagNum { get; set; }

        public BagPackageType Type
        {
            get { return _type; }
        }

        public int MaxBagNum
        {
            get { return _type.GetBagPackageMaxNumber(); }
        }

        public int InitBagNum
        {
            get { return _type.GetBagPackageInitNumber(); }
        }
    }
}
