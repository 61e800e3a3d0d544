/*
 * Compact public profile of a gamer, marked both ProtoContract and Serializable. Tags 1 to 9 cover
 * ID, name, level, avatar, aura, VIP level, fighting power, online flag and last logout time. Exp,
 * GUIDStr, GuildID and ServerID have no tag and stay out of the protobuf form. Exp starts at -1
 * rather than 0.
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
    [Serializable]
    public class GamerSimpleDisplay
    {
        [ProtoMember(1)]
        public Guid GamerID;

        [ProtoMember(2)]
        public string Name;

        [ProtoMember(3)]
        public int Level;

        [ProtoMember(4)]
        public int Avatar;

        public long Exp = -1;

        [ProtoMember(5)]
        public int AvatarAura;

        [ProtoMember(6)]
        public int VIPLevel;

        [ProtoMember(7)]
        public int Fighting;

		[ProtoMember(8)]
		public bool IsOnline;

		[ProtoMember(9)]
		public DateTime LastLogoutTime;

        
        //为方便客户端的UI显示
        public string GUIDStr;

        /// <summary>
        /// 公会ID
        /// </summary>
        public string GuildID;

        /// <summary>
        /// 服务器ID
        /// </summary>
        public string ServerID;
    }
}
