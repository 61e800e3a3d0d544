using ProtoBuf;
using System.Collections.Generic;

namespace Destiny.Game
{
    /// <summary>
    /// 玩家装备数据
    /// </summary>
    [ProtoContract]
    public class GamerEquipData
    {
        /// <summary>
        /// 玩家拥有的装备列表
        /// </summary>
        [ProtoMember(1)]
        public List<Equip> EquipList = new List<Equip>();

        /// <summary>
        /// 历史购买装备背包的次数
        /// </summary>
        [ProtoMember(2)]
        public int BuyEquipBagTimes;

        /// <summary>
        /// 历史购买装备背包的数量
        /// </summary>
        [ProtoMember(3)]
        public int BuyEquipBagNum;
    }
}
