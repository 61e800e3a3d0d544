/*
 * Groups the gamer's bags: hidden, material and item packages each built with their
 * BagPackageType, plus equipment and MoJing bags, the highest MoJing ID and item use records,
 * under protobuf tags 1 to 7.
 */
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerItemData
    {
        [ProtoMember(1)]
        public ItemPackage HiddenPackage = new ItemPackage(BagPackageType.Hidden);

        [ProtoMember(2)]
        public ItemPackage MaterialPackage = new ItemPackage(BagPackageType.Material);

        [ProtoMember(3)]
        public ItemPackage ItemPackage = new ItemPackage(BagPackageType.Item);

        [ProtoMember(4)]
        public EquipPackage EquipPackage = new EquipPackage();

        [ProtoMember(5)]
        public MoJingBagPackage MoJingBagPackage = new MoJingBagPackage();

        [ProtoMember(6)]
        public int MaxMoJingID;

        [ProtoMember(7)]
        public List<KeyValueInt> ItemUseRecordList = new List<KeyValueInt>();

        /// <summary>
        /// RecastEquipList and EnchantStoneList carry no ProtoMember tag, so they stay out of the
        /// protobuf contract.
        /// </summary>
        public List<KeyValueInt> RecastEquipList = new List<KeyValueInt>();

        public ItemPackage EnchantStoneList = new ItemPackage(BagPackageType.EnchantStone);
    }
}
