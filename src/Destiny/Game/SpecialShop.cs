/*
 * Protobuf messages for paid special shops, their purchase history, loop reward timers and
 * limited-time offers. SpecialShop works out its type, visibility, expiry and sold-out state on
 * each read; for sold-out it asks SpecialShopHelper for the stored history and the number of buys
 * left. LimitSpecialShop finds its shop in the local gamer's SpecialShopList by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class SpecialShop
    {
        [ProtoMember(1)]
        public int SpecialShopID;

        [ProtoMember(2)]
        public int ChargeIndex;

        [ProtoMember(3)]
        public string Name;

        [ProtoMember(4)]
        public string Description;

        [ProtoMember(5)]
        public Single Cash;

        [ProtoMember(6)]
        public List<ItemReward> SaleList = new List<ItemReward>();

        [ProtoMember(7)]
        public SpecialShopRefreshType RefreshType;

        [ProtoMember(8)]
        public DateTime StartDate;

        [ProtoMember(9)]
        public DateTime EndDate;

        [ProtoMember(10)]
        public DateTime ShowDate;

        [ProtoMember(11)]
        public List<int> RefreshValue = new List<int>();

        [ProtoMember(12)]
        public int MaxTimes;

        [ProtoMember(13)]
        public string Icon;

        [ProtoMember(14)]
        public string BannerImage;

        [ProtoMember(15)]
        public int Order;

        [ProtoMember(16)]
        public int GroupNumber;

        [ProtoMember(17)]
        public string GroupTitle;

        [ProtoMember(18)]
        public bool IsForbidden;

        [ProtoMember(19)]
        public SpecialShopTriggerType TriggerType;

        [ProtoMember(21)]
        public int Duration;

        [ProtoMember(22)]
        public String TriggerValueString;

        /// <summary>
        /// Not serialized, so only local code sets it.
        /// </summary>
        public DateTime HistoryRenewDate;

		public SpecialShopType Type
		{
			get 
			{ 
				// Any TriggerType other than None makes this a Trigger shop.
				if (this.TriggerType == SpecialShopTriggerType.None)
				{
					return SpecialShopType.Normal;
				}

				return SpecialShopType.Trigger;
			}
		}

        public bool IsExpired
        {
            get 
            {
                // The test is strictly after EndDate, so the shop still counts as live at the
                // exact end instant; IsActive is a separate check that only looks at ShowDate.
                return this.EndDate < TimeHelper.Now;
            }
        }

        public bool IsActive
        {
            get
            {
                return this.ShowDate <= TimeHelper.Now;
            }
        }

        /// <summary>
        /// 活动礼包
        /// </summary>
        public bool IsActivityGift
        {
            get
            {
                return RefreshType == SpecialShopRefreshType.LimitDays;
            }
        }

		/// <summary>
		/// 特卖收藏家礼包(用于击杀图标处理)
		/// </summary>
		public bool IsSpecialCollectionShop
		{
			get
			{
				// Uses the inclusive range of ChargeIndex values 43 through 48.
				return ChargeIndex >= 43 && ChargeIndex <= 48;
			}
		}

        public bool IsHttpBanner
        {
            get
            {
                // Checks for the substring anywhere in the string, not only at the start.
                return this.BannerImage.Contains("http");
            }
        }

        public bool IsHttpIcon
        {
            get
            {
                return this.Icon.Contains("http");
            }
        }

        public bool IsSoldOut
        {
            get
            {
                // Gets the stored buy history and then asks ValidateBuyMaxTimes how many purchases
                // remain; a MaxTimes of 0 means the shop is never sold out, whatever that count
                // is.
                var history = SpecialShopHelper.GetSpecialShopHistory(this);

                var leftMaxTimes = SpecialShopHelper.ValidateBuyMaxTimes(this, history);

                return this.MaxTimes != 0 && leftMaxTimes <= 0;
            }
        }
    }

    [ProtoContract]
    public class SpecialShopHistory
    {
        [ProtoMember(1)]
        public int SpecialShopID;

        [ProtoMember(2)]
        public List<DateTime> BuyHistoryList = new List<DateTime>();
    }

	[ProtoContract]
	public class LoopRewardHistory
	{
		[ProtoMember(1)]
		public int ActivityID;

		[ProtoMember(2)]
		public DateTime NextDrawTime;

		[ProtoMember(3)]
		public int Times;
	}

    [ProtoContract]
    public class LimitSpecialShop
    {
        [ProtoMember(1)]
        public int SpecialShopID;

        [ProtoMember(2)]
        public DateTime EndTime;

        [ProtoMember(3)]
        public bool HasBought;

        public bool HasExpired
        {
            get 
            {
                return TimeHelper.Now > this.EndTime;
            }
        }

        public SpecialShop GetSpecialShop
        {
            get 
            {
                // Searches LocalCache.Gamer.SpecialShopList by SpecialShopID on each read;
                // List.Find returns null when no shop matches.
                return LocalCache.Gamer.SpecialShopList.Find(t => t.SpecialShopID == this.SpecialShopID);
            }
        }

        /// <summary>
        /// Starts true and is not serialized, so every new or received instance begins flagged as
        /// new.
        /// </summary>
        public bool isNew = true;
    }
}
