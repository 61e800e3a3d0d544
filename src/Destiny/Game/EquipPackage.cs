using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The equipment bag.
    /// The server fills the content and the slot counts; the sizes come from GlobalVar.
    /// </summary>
    [ProtoContract]
    public class EquipPackage : IBagPackage<Equip>
    {
        [ProtoMember(1)]
        public List<Equip> ItemList { get; set; } = new List<Equip>();

        [ProtoMember(2)]
        public int BuyBagNum { get; set; }

        [ProtoMember(3)]
        public int BuyTimes { get; set; }

        [ProtoMember(4)]
        public int ExtraBagNum { get; set; }

        public BagPackageType Type
        {
            get { return BagPackageType.Equip; }
        }

        public int MaxBagNum
        {
            get { return Type.GetBagPackageMaxNumber(); }
        }

        public int InitBagNum
        {
            get { return Type.GetBagPackageInitNumber(); }
        }
    }
}
