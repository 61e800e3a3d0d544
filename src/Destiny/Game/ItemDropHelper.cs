using System.Collections.Generic;

namespace Destiny.Game
{
    /// <summary>
    /// 掉落助手.
    /// </summary>
    public static class ItemDropHelper
    {
        /// <summary>
        /// Every item the group can drop, each at its largest number, in list order; a null group
        /// gives an empty list.
        /// </summary>
        public static List<Item> GetAllDropItemList(ItemDropGroupSource group)
        {
            List<Item> items = new List<Item>();
            if (group == null)
            {
                return items;
            }
            for (int i = 0; i < group.DropList.Count; i++)
            {
                ItemDrop drop = group.DropList[i];
                if (drop.ItemID > 0)
                {
                    items.Add(new Item(drop.ItemID, drop.MaxNumber));
                }
            }
            return items;
        }
    }
}
