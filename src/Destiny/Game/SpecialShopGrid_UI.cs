/*
 * Groups the special shop items shown in one grid cell. EndDate is taken from the first item, or
 * is DateTime.MinValue when the list is empty. RankTitle uses the first item whose GroupTitle is
 * neither null nor empty, and otherwise falls back to the translated Msg_YRLB text.
 */
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;
using System;
using System.Linq;

namespace Destiny.Game
{
    public class SpecialShopGrid_UI
    {
        public int GroupNumber;
        public int ItemOrder;
        public List<SpecialShop> ShopItemList = new List<SpecialShop>();

        public DateTime EndDate
        {
            get
            {
                if (ShopItemList.Count <= 0)
                    return DateTime.MinValue;
                return ShopItemList.Get(0).EndDate;
            }
        }

        /// <summary>
        /// Rank标签文字
        /// </summary>
        public string RankTitle
        {
            get
            {
                var tmpList = ShopItemList.Where(t => !string.IsNullOrEmpty(t.GroupTitle)).ToList();
                if (tmpList.Count <= 0)
                    return TranslationHelper.Translate("Msg_YRLB");
                return tmpList.Get(0).GroupTitle;
            }
        }
    }
}
