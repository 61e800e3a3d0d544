/*
 * Groups miscellaneous per-player values: daily chat count, arena group name and flag, rename
 * count, birthday, novice reward count, and the Girl index, set count and list. Unlike the
 * neighbouring data classes it has no ProtoContract attribute, so it is a plain field holder.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using Destiny.Core;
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
    /// 游戏中杂项数据
    /// </summary>
    public class GamerExtraData
    {
        public int DailyChatTimes;

        public string ArenaGroupName;

        public bool ArenaKingsGroupOpen;

        public int ModifyNameTimes;

        /// <summary>
        /// 玩家生日
        /// </summary>
        public DateTime BirthDay;
        /// <summary>
        /// 新手奖励次数
        /// </summary>
        public int NoviceRewardTimes;

        /// <summary>
        /// 当前的汤姆喜欢的女神Index
        /// </summary>
        public int Girl;

        /// <summary>
        /// 汤姆设置为期望MM的次数
        /// </summary>
        public int GirlSetTimes;

        /// <summary>
        /// 向导的列表
        /// </summary>
        public List<int> GirlList = new List<int>();
    }
}
