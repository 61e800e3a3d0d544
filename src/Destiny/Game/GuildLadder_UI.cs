/*
 * One row of a guild ranking. IsMine compares GuildID as text with ToString() of the local gamer's
 * guild ID, so both must use the same string form, including letter case.
 */
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class GuildLadder_UI
    {
        public LadderType Type;
        public int Rank { get; set; }
        public int PreviousRank { get; set; }
        public int Fighting { get; set; }
        public string GuildName { get; set; }
        public int Level { get; set; }
        public string Icon { get; set; }
        public string GuildID { get; set; }
        public int MemberNumber { get; set; }
        public int MaxMemberNumber { get; set; }

        public bool IsMine
        {
            get
            {
                return GuildID == LocalCache.Gamer.GuildData.GuildID.ToString();
            }
        }
    }
}
