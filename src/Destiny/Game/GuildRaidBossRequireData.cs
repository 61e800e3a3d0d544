/*
 * Holds the unlock requirements for a guild raid boss. RaidBossID is simply ID, and Data fetches
 * the RaidBossSource row for that ID.
 */
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class GuildRaidBossRequireData
    {
        public int ID;
        public int RequireLevel;
        public int OpenRequireValue;

        public int RaidBossID
        {
            get
            {
                return ID;
            }
        }

        public RaidBossSource Data
        {
            get
            {
                return SourceCache<RaidBossSource>.GetSource(ID);
            }
        }
    }
}
