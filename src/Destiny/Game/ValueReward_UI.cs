/*
 * Wraps a ValueRewardConfig for display and reports whether the local gamer's investment history
 * already holds an entry equal to the config's Order.
 */
using System.Linq;
using Destiny.Framework;

namespace Destiny.Game
{
    public class ValueReward_UI
    {
        public ValueRewardConfig Data;
        public ValueReward_UI(ValueRewardConfig _config)
        {
            this.Data = _config;
        }
        public bool HasRewarded
        {
            get
            {
                return LocalCache.Gamer.VIPData.InvestmentHistoryList.Has(t => t == this.Data.Order);
            }
        }
    }
}
