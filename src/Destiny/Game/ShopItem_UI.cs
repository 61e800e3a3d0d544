/*
 * Wraps a shop entry with an exchange item ID and collection ID for the UI.
 */
using Destiny.Framework;

namespace Destiny.Game
{
    public class ShopItem_UI
    {
        public ShopItem ShopItem;
        public int ExchangeItemID;
        public int CollectionID;
        public ShopItem_UI(ShopItem argSaleItem, int argItemID, int argCollectionID)
        {
            this.ShopItem = argSaleItem;
            ExchangeItemID = argItemID;
            CollectionID = argCollectionID;
        }
        public ItemSource ExchangeItemData
        {
            // Looks up the cache by ExchangeItemID on each read.
            get { return SourceCache<ItemSource>.GetSource(ExchangeItemID); }
        }
		/// <summary>
		/// Returns null unless the shop item costs an exchange item; otherwise it builds an item of
		/// ExchangeItemID counted by CostValue, so a cost value of 50 gives 50 of that item.
		/// </summary>
		public Item CostItem
        {
            get
            {
                if (ShopItem.CostType != GameValueType.ExchangeItem)
                    return null;
                return new Item(ExchangeItemID, ShopItem.CostValue);
            }
        }
    }

}
