/*
 * One row of the void test ranking: rank, max floor, total stars and the gamer's display info.
 * IsMine compares GamerID with the local gamer's ID on each read. DisplayValueList stays null
 * until it is assigned.
 */
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// 虚空试练排行
    /// </summary>
    public class VoidTestLadder_UI
    {
        public LadderType Type;
        public int Rank { get; set; }
        public int PreviousRank { get; set; }
        public int MaxFloor { get; set; }
        public string GamerName { get; set; }
        public string GuildName { get; set; }
        public int Level { get; set; }
        public int VIPLevel { get; set; }
        public List<int> DisplayValueList { get; set; }
        public int HeadIndex { get; set; }
        public string GamerID { get; set; }
        public int AvatarAura { get; set; }
        public int TotalStar { get; set; }

        public bool IsMine
        {
            get
            {
                return GamerID == LocalCache.Gamer.GamerID;
            }
        }
    }
}
