/*
 * One row of a player ranking. Fields for several kinds of ranking sit side by side, such as
 * Score, VoidTestFloor, TenStarHeroNum, PetLevel, SearchRaidBossNum, CollectNum and LotteryTimes,
 * next to the shared rank, name, level and avatar data. Type records which ladder the row belongs
 * to.
 */
using System.Collections.Generic;
using ProtoBuf;
using Destiny.IO;
using Destiny.Core;
using Destiny.Core.Flow;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class Ladder_UI
    {
        public LadderType Type;
        public int Rank { get; set; }
        public int PreviousRank { get; set; }
        public int Fighting { get; set; }
        public string GamerName { get; set; }
        public string GuildName { get; set; }
        public int Level { get; set; }
        public int VIPLevel { get; set; }
        /// <summary>
        /// DisplayValueList has no initializer, so it stays null until a caller assigns it.
        /// </summary>
        public List<int> DisplayValueList { get; set; }
        public int HeadIndex { get; set; }
        public string GamerID { get; set; }
        public int AvatarAura { get; set; }
        public int SourceID { get; set; } //可能是副本ID 可能是道具ID　这样的排行添加了用来回传服务器 
        public int CollectNum { get; set; } //收集类积分最高的数量
        public string ServerID { get; set; }
        /// <summary>
        /// 抽卡总次数
        /// </summary>
        public int LotteryTimes { get; set; }

        public bool IsMine
        {
            get
            {
                // IsMine is evaluated on each read against LocalCache.Gamer, so it follows
                // whichever gamer is currently loaded.
                return LocalCache.Gamer.GamerID == GamerID;
            }
        }

        /// <summary>
        /// 4个版本的排行功能公用的数据
        /// </summary>
        public int Score { get; set; }

        /// <summary>
        /// 虚空试炼层数
        /// </summary>
        public int VoidTestFloor { get; set; }

        /// <summary>
        /// 10星英雄数量
        /// </summary>
        public int TenStarHeroNum { get; set; }

        /// <summary>
        /// 宠物等级
        /// </summary>
        public int PetLevel { get; set; }

        /// <summary>
        /// 胜利地下城层数
        /// 功能叫搜寻雷德王 实际要记录到胜利地下城层数上
        /// </summary>
        public int SearchRaidBossNum { get; set; }
    }
}
