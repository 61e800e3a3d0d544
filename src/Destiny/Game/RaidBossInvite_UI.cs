/*
 * Holds an invite row for a raid boss. NextInviteSec recomputes the remaining seconds to
 * NextInviteTime through TimeHelper on every read.
 */
using System;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class RaidBossInvite_UI
    {
        public SocialGamer FriendGamer;
        public Guid GamerID;
        public Guid BossUniqueID;
        public DateTime NextInviteTime;

        public int NextInviteSec
        {
            get
            {
                return (int)TimeHelper.GetRemainTime(NextInviteTime);
            }
        }
    }
}
