using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The hero bag: the heroes the gamer owns.
    /// The server fills the content and the slot counts; the sizes come from GlobalVar.
    /// </summary>
    [ProtoContract]
    public class HeroBagPackage : IBagPackage<Hero>
    {
        [ProtoMember(1)]
        public List<Hero> ItemList { get; set; } = new List<Hero>();

        [ProtoMember(2)]
        public int BuyBagNum { get; set; }

        [ProtoMember(3)]
        public int BuyTimes { get; set; }

        [ProtoMember(4)]
        public int ExtraBagNum { get; set; }

        public BagPackageType Type
        {
            get { return BagPackageType.Hero; }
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
