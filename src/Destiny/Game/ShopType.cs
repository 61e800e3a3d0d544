/*
 * Shop kinds, implicit from Unknown at 0 to ItemExchange at 16.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum ShopType
    {
        Unknown,
        Arena,
        Canteen,
        Academy,
        Reputation,
        Guild,
        VoidTest,
        ArenaBuff,
        RankingMatch,
        Blackmarket,
        OmnesMarket,
        PowerSourceMarket,
        FashionCoinMarket,
        SmithyCoinMarket,
        LimitTime,
        SoulShop,
        ItemExchange,
        /// <summary>
        /// Normal is pinned to 99, so 17 to 98 name no member.
        /// </summary>
        Normal = 99
    }
}
