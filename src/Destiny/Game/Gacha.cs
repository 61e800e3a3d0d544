/*
 * One gacha result slot: its index, the item ID and amount awarded, and a rewarded flag. Data
 * looks up the ItemSource row for ItemID. ToItem builds a new Item from ItemID and Number on each
 * call.
 */
using System;
using ProtoBuf;
using Destiny.Core;
using Destiny.Core.Network;
using Destiny.Framework;
using Destiny.Core.Flow;
using Destiny.Packet;
using Destiny.Core.UI;
using Destiny.Collision2d;
using Destiny.Collision;
using Destiny.Xml;
using Destiny.Net;
using Destiny.Config;
using Destiny.Network;

namespace Destiny.Game
{
    [ProtoContract]
    public class Gacha
    {
        [ProtoMember(1)]
        public int Index;
        [ProtoMember(2)]
        public int ItemID;
        [ProtoMember(3)]
        public int Number;

        //抽卡奖励一段时间就会被爆出，有可能是挂在传输中，还无法确认就一个BOOL简单应付一下。
        [ProtoMember(5)]
        public bool HasRewarded;

        public ItemSource Data
        {
            get { return SourceCache<ItemSource>.GetSource(ItemID); }
        }

        public Item ToItem()
        {
            return new Item(ItemID, Number);
        }
    }
}
