/*
 * Reward list for one raid boss ranking group.
 */
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class RaidBossRankReward_UI
    {
        public int Group;
        public List<ItemReward> RewardList = new List<ItemReward>();
    }
}
