using System.Collections.Generic;

namespace Destiny.Game
{
    /// <summary>
    /// 物品助手: item lists and the gamer's item bags.
    /// </summary>
    public static class ItemHelper
    {
        private static Item Copy(Item item)
        {
            return new Item(item.ItemID, item.Number) { EnableUseTime = item.EnableUseTime };
        }

        /// <summary>
        /// The bag that holds stackable items of this type. Hero fragments are kept with the
        /// items, where BagPackageHelper.HeroFragmentCanUse looks for them. Heroes and equipment
        /// are not kept as items, so they have no bag here (null).
        /// </summary>
        private static ItemPackage GetItemPackage(LocalGamer gamer, ItemType type)
        {
            if (type == ItemType.HeroFragment)
            {
                return gamer.ItemData.ItemPackage;
            }
            switch (BagPackageHelper.GetBagPackageTypeByItemType(type))
            {
                case BagPackageType.Material:
                    return gamer.ItemData.MaterialPackage;
                case BagPackageType.Item:
                    return gamer.ItemData.ItemPackage;
                case BagPackageType.EnchantStone:
                    return gamer.ItemData.EnchantStoneList;
                case BagPackageType.Hidden:
                    return gamer.ItemData.HiddenPackage;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Adds item to list: onto the entry with the same ItemID when there is one, else as a new
        /// entry (a copy, so item itself is not changed later).
        /// </summary>
        public static void AddItem(List<Item> list, Item item)
        {
            Item held = list.Find(t => t.ItemID == item.ItemID);
            if (held != null)
            {
                held.Number += item.Number;
            }
            else
            {
                list.Add(Copy(item));
            }
        }

        /// <summary>
        /// Puts item into the gamer's bag for its type. An item with no config data, or of a type
        /// kept outside the item bags, is left out.
        /// </summary>
        public static void AddItem(LocalGamer gamer, Item item)
        {
            if (item == null || item.Data == null)
            {
                return;
            }
            ItemPackage package = GetItemPackage(gamer, item.Data.Type);
            if (package != null)
            {
                AddItem(package.ItemList, item);
            }
        }

        /// <summary>
        /// Takes number of itemID from the gamer's bag, emptying entries in bag order; an entry
        /// left at 0 or less is removed.
        /// </summary>
        public static void RemoveItem(LocalGamer gamer, int itemID, int number)
        {
            ItemSource source = Framework.SourceCache<ItemSource>.GetSource(itemID);
            if (source == null)
            {
                return;
            }
            ItemPackage package = GetItemPackage(gamer, source.Type);
            if (package == null)
            {
                return;
            }
            for (int i = 0; i < package.ItemList.Count && number > 0; i++)
            {
                Item held = package.ItemList[i];
                if (held.ItemID != itemID)
                {
                    continue;
                }
                int taken = held.Number < number ? held.Number : number;
                held.Number -= taken;
                number -= taken;
                if (held.Number <= 0)
                {
                    package.ItemList.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// How many of itemID the gamer's bag holds.
        /// </summary>
        public static int GetItemNumber(LocalGamer gamer, int itemID)
        {
            ItemSource source = Framework.SourceCache<ItemSource>.GetSource(itemID);
            if (source == null)
            {
                return 0;
            }
            ItemPackage package = GetItemPackage(gamer, source.Type);
            if (package == null)
            {
                return 0;
            }
            int number = 0;
            for (int i = 0; i < package.ItemList.Count; i++)
            {
                if (package.ItemList[i].ItemID == itemID)
                {
                    number += package.ItemList[i].Number;
                }
            }
            return number;
        }

        /// <summary>
        /// A new list of copies; null gives an empty list.
        /// </summary>
        public static List<Item> Clone(List<Item> items)
        {
            List<Item> list = new List<Item>();
            if (items != null)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    list.Add(Copy(items[i]));
                }
            }
            return list;
        }

        /// <summary>
        /// One entry per ItemID, in order of first appearance, numbers added up. For example
        /// (1 x2, 2 x1, 1 x3) gives (1 x5, 2 x1).
        /// </summary>
        public static List<Item> StackItems(List<Item> items)
        {
            List<Item> list = new List<Item>();
            for (int i = 0; i < items.Count; i++)
            {
                AddItem(list, items[i]);
            }
            return list;
        }

        /// <summary>
        /// The item rewards of list (those with an ItemID) as items, each number multiplied by
        /// times; rewards of a game value (ItemID 0) are left to GameValueHelper.
        /// </summary>
        public static List<Item> ToItemList(List<ItemReward> list, int times)
        {
            List<Item> items = new List<Item>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ItemID > 0)
                {
                    items.Add(new Item(list[i].ItemID, list[i].Number * times));
                }
            }
            return items;
        }

        /// <summary>
        /// Each MaterialItem as an ItemReward with the same item, number and value type.
        /// </summary>
        public static List<ItemReward> ToItemRewardList(List<MaterialItem> list)
        {
            List<ItemReward> rewards = new List<ItemReward>();
            for (int i = 0; i < list.Count; i++)
            {
                rewards.Add(new ItemReward { ItemID = list[i].ItemID, Number = list[i].Number, ValueType = list[i].ValueType });
            }
            return rewards;
        }
    }
}
