/*
 * Serializable announcement with content, display window, repeat period and target servers, plus
 * client-only state that schedules the next display. The raid boss fields sit outside the contract
 * and track read state and show count on the client.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.Network;
using Destiny.Framework;
using Destiny.Core.Flow;
using System.Linq;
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
    public class GameNotice
    {
        [ProtoMember(1)]
        public Guid UniqueID;

        [ProtoMember(2)]
        public GameNoticeType Type;

        [ProtoMember(3)]
        public string Content;

        [ProtoMember(4)]
        public DateTime StartTime;

        [ProtoMember(5)]
        public int Period;
        
        [ProtoMember(6)]
        public DateTime EndTime;

        [ProtoMember(7)]
        public bool HasSent;

        [ProtoMember(8)]
        public List<string> ServerList = new List<string>();

        [ProtoMember(9)]
        public int Times;



       //客户端状态变量
        private DateTime nextShowTime = DateTime.MinValue;
        
        public bool IsAllServer
        {
            get
            {
                return ServerList.Contains(string.Empty);
            }
        }

        /// <summary>
        /// 客户端时间显示用
        /// </summary>
        public DateTime NextShowTime
        {
            get
            {
                // DateTime.MinValue marks that no show time has been written yet, so StartTime is
                // returned. Writing T stores T plus Period seconds: with Period 300 the next read
                // returns T+300s, not T, and a Period of 0 keeps T.
                if (nextShowTime != DateTime.MinValue)
                    return nextShowTime;
                return StartTime;
            }
            set
            {
                nextShowTime = value.AddSeconds(this.Period);
            }
        }

        #region 世界BOSS公告规划
        //是否是BOSS公告类型
        public bool IsRaidBossNotice;
        //当前数量类型是否已经 阅读过了一次
        public bool hasRead;
        //当前数量类型 已经 显示了多少次
        public int showTimes;
        #endregion
    }
}
