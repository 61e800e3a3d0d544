/*
 * Wraps either a configured drop entry or a concrete item for the UI.
 */
using Destiny.Framework;

namespace Destiny.Game
{
    public class ItemDrop_UI
    {
        public Item Item;
        public int actChanceRatio;
        public int MinNum;
        public int MaxNum;
        public int ItemID;
        public int DropRate;
        public ItemDrop_UI() { }
        public ItemDrop_UI(ItemDrop drop)
        {
            this.ItemID = drop.ItemID;
            this.MaxNum = drop.MaxNumber;
            this.MinNum = drop.MinNumber;
            this.DropRate = drop.Chance;
        }
        public ItemDrop_UI(Item _item)
        {
            this.ItemID = _item.ItemID;
            this.Item = _item;
        }
        /// <summary>
        /// Resolves the item source: the wrapped Item first, then a cache lookup by a nonzero
        /// ItemID, and otherwise a new empty ItemSource.
        /// </summary>
        public ItemSource Data
        {
            get
            {
                if (Item != null)
                    return Item.Data;
                if (ItemID != 0)
                    return SourceCache<ItemSource>.GetSource(ItemID);
                return new ItemSource(); 
            }
        }
    }
}
