using System;

namespace Destiny.Game
{
    /// <summary>
    /// 特卖助手: purchase limits of special shops.
    /// </summary>
    public static class SpecialShopHelper
    {
        /// <summary>
        /// The gamer's purchase history of this shop, or null when he never bought from it.
        /// </summary>
        public static SpecialShopHistory GetSpecialShopHistory(SpecialShop shop)
        {
            return LocalCache.Gamer.SpecialActivityData.SpecialShopHistoryList.Find(t => t.SpecialShopID == shop.SpecialShopID);
        }

        /// <summary>
        /// How many more times the shop may be bought from: MaxTimes less the purchases since the
        /// shop's limit was last renewed (see GetRenewTime). A MaxTimes of 0 means no limit and is
        /// for the caller to test.
        /// </summary>
        public static int ValidateBuyMaxTimes(SpecialShop shop, SpecialShopHistory history)
        {
            if (history == null)
            {
                return shop.MaxTimes;
            }
            DateTime renewTime = GetRenewTime(shop, TimeHelper.Now);
            int bought = history.BuyHistoryList.FindAll(t => t >= renewTime).Count;
            return shop.MaxTimes - bought;
        }

        /// <summary>
        /// When the purchase limit was last renewed, at or before now. Daily kinds renew at
        /// midnight; DayOfWeek, DayOfMonth and DayOfYear renew at midnight of the days listed in
        /// RefreshValue (for DayOfWeek, Sunday is 0 or 7); Interval renews every RefreshValue[0]
        /// days from StartDate. The other kinds never renew (MinValue), so every purchase counts.
        /// </summary>
        private static DateTime GetRenewTime(SpecialShop shop, DateTime now)
        {
            DateTime today = now.Date;
            switch (shop.RefreshType)
            {
                case SpecialShopRefreshType.Daily:
                case SpecialShopRefreshType.LimitAndRefreshDaily:
                    return today;
                case SpecialShopRefreshType.DayOfWeek:
                    return FindRenewDay(shop, today, 7, d => d.DayOfWeek == DayOfWeek.Sunday ? new[] { 0, 7 } : new[] { (int)d.DayOfWeek });
                case SpecialShopRefreshType.DayOfMonth:
                    return FindRenewDay(shop, today, 31, d => new[] { d.Day });
                case SpecialShopRefreshType.DayOfYear:
                    return FindRenewDay(shop, today, 366, d => new[] { d.DayOfYear });
                case SpecialShopRefreshType.Interval:
                    int interval = shop.RefreshValue.Count > 0 ? shop.RefreshValue[0] : 0;
                    if (interval <= 0 || now < shop.StartDate)
                    {
                        return shop.StartDate;
                    }
                    int periods = (int)((now - shop.StartDate).TotalDays / interval);
                    return shop.StartDate.AddDays((double)periods * interval);
                default:
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// The latest day from today back over span days whose numbers (from dayNumbers) include a
        /// value of RefreshValue; MinValue when there is none.
        /// </summary>
        private static DateTime FindRenewDay(SpecialShop shop, DateTime today, int span, Func<DateTime, int[]> dayNumbers)
        {
            for (int i = 0; i < span; i++)
            {
                DateTime day = today.AddDays(-i);
                int[] numbers = dayNumbers(day);
                for (int j = 0; j < numbers.Length; j++)
                {
                    if (shop.RefreshValue.Contains(numbers[j]))
                    {
                        return day;
                    }
                }
            }
            return DateTime.MinValue;
        }
    }
}
