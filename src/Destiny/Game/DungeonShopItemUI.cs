/*
 * Holds one dungeon shop entry: the item offered and its price, given as a GameValueType plus an
 * amount.
 */
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class DungeonShopItemUI
    {
        public Item item;
        public GameValueType costType;
        public int costValue;
        public DungeonShopItemUI(Item item, GameValueType costType, int costValue)
        {
            this.item = item;
            this.costType = costType;
            this.costValue = costValue;
        }
    }
}
