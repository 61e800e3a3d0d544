/*
 * Holds the player's friend and gift data. The tagged members go through protobuf-net, numbered
 * from 3: the gift send, receive and accept lists of Guid, the buddy bindings, the share code and
 * the friend point counters. FriendList, FriendApplyList, FriendGiftSendList and HasData carry no
 * tag, so they are not part of the serialized form and must be filled separately on the client.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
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
    /// <summary>
    /// 社交相关的数据
    /// </summary>
    [ProtoContract]
    public class GamerSocialData
    {
        /// <summary>
        /// 拥有的好友列表
        /// </summary>
        public List<SocialGamer> FriendList = new List<SocialGamer>();

        /// <summary>
        /// 发送礼物给好友的历史列表
        /// </summary>
        [ProtoMember(3)]
        public List<Guid> SendGiftList = new List<Guid>();

        [ProtoMember(4)]
        public int RewardFriendGiftTimes;

        /// <summary>
        /// 玩家之间绑定的数据
        /// </summary>
        [ProtoMember(5)]
        public List<ShareBuddy> BuddyList = new List<ShareBuddy>();

        /// <summary>
        /// 绑定码，当别人绑定自己时生成，过24小时或绑定谁之后消失
        /// </summary>
        [ProtoMember(6)]
        public string BindShareCode;

        /// <summary>
        /// 好友赠送的礼物列表
        /// </summary>
        [ProtoMember(7)]
        public List<Guid> GiftList = new List<Guid>();

        /// <summary>
        /// 接受礼物列表
        /// </summary>
        [ProtoMember(8)]
        public List<Guid> AcceptGiftList = new List<Guid>();

        /// <summary>
        /// 好友申请列表
        /// </summary>
        public List<SocialGamer> FriendApplyList = new List<SocialGamer>();

        /// <summary>
        /// 领取的好友赠送列表
        /// </summary>
        public List<Guid> FriendGiftSendList = new List<Guid>();

        /// <summary>
        /// 领取友情积分次数
        /// </summary>
        [ProtoMember(9)]
        public int RewardFriendPoint;

        /// <summary>
        /// 用友情积分领取宝箱次数
        /// </summary>
        [ProtoMember(10)]
        public int RewardFriendPointChestTimes;

        /// <summary>
        /// HasData has no tag, so a freshly deserialized instance starts with it false.
        /// </summary>
        public bool HasData;
    }
}
