/*
 * Holds void test progress: passed floor, last reward date and version, plus energy and restore
 * time. Despite their client region, Energy and NextRestoreTime carry tags 4 and 5 and are
 * serialized. Only CurRank and HasChangedVersion are left out of the contract.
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
    public class GamerVoidTestData
    {
        #region 服务端数据同步
        [ProtoMember(1)]
        public int PassedFloor;

        [ProtoMember(2)]
        public DateTime LastRewardDate;

        [ProtoMember(3)]
        public int VoidTestVersion;
        #endregion

        #region 客户端数据
        [ProtoMember(4)]
        public int Energy { get; set; }

        [ProtoMember(5)]
        public DateTime NextRestoreTime { get; set; }

        /// <summary>
        /// 排名
        /// </summary>
        public int CurRank;

        /// <summary>
        /// 是否发生过版本变更
        /// </summary>
        public bool HasChangedVersion;

        #endregion
    }
}
