using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// 商店助手.
    /// </summary>
    public static class ShopHelper
    {
        /// <summary>
        /// How many times a day the gamer may refresh the shop: the VIP buff of the shop's kind
        /// (SoulShopRefreshTimes for the soul shop, NormalShopRefreshTimes for the normal shop),
        /// summed over the gamer's buffs. Other shops have no refresh buff and give 0.
        /// </summary>
        public static int GetShopMaxRefreshTimes(LocalGamer gamer, Shop shop)
        {
            ShopSource source = shop.Data;
            if (source == null)
            {
                return 0;
            }
            VIPBuffType buffType;
            switch (source.Type)
            {
                case ShopType.SoulShop:
                    buffType = VIPBuffType.SoulShopRefreshTimes;
                    break;
                case ShopType.Normal:
                    buffType = VIPBuffType.NormalShopRefreshTimes;
                    break;
                default:
                    return 0;
            }
            int times = 0;
            for (int i = 0; i < gamer.VIPData.BuffList.Count; i++)
            {
                if (gamer.VIPData.BuffList[i].Type == buffType)
                {
                    times += gamer.VIPData.BuffList[i].Value;
                }
            }
            return times;
        }
    }
}
