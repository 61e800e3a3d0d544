/*
 * Protobuf messages for a player's shops: a shop with its sale slots, refresh counters and timers;
 * each sale slot with its price, stock and requirements; and a purchase count per shop. Item and
 * shop config come from SourceCache by ID, and refresh limits come from ShopHelper for the locally
 * cached gamer. Prices, bought state and time windows are derived on each read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Destiny.Framework;

namespace Destiny.Game
{
	[ProtoContract]
	public class Shop
	{
		[ProtoMember(1)]
		public int ShopID;

		[ProtoMember(2)]
		public List<ShopSale> SaleList = new List<ShopSale>();

		/// <summary>
		/// Starts at DateTime.MaxValue, a time the clock never reaches, unless a received payload
		/// sets it.
		/// </summary>
		[ProtoMember(3)]
		public DateTime NextRefreshTime = DateTime.MaxValue;

		[ProtoMember(4)]
		public DateTime ExpireTime;

		[ProtoMember(5)]
		public int RefreshValue;

		[ProtoMember(6)]
		public int DailyRefreshTimes;

		[ProtoMember(7)]
		public bool HasGetAllBuyReward;
		/// <summary>
		/// Shop数据源
		/// </summary>
		public ShopSource Data
		{
			get
			{
				return Framework.SourceCache<ShopSource>.GetSource(this.ShopID);
			}
		}

		/// <summary>
		/// Takes the limit from ShopHelper and subtracts the refreshes used today; for example, a
		/// limit of 5 with DailyRefreshTimes 2 leaves 3.
		/// </summary>
		public int RemainTimes
		{
			get
			{
				return ShopHelper.GetShopMaxRefreshTimes(LocalCache.Gamer, this) - this.DailyRefreshTimes;
			}
		}

		public int MaxRefreshTimes
		{
			get
			{
				return ShopHelper.GetShopMaxRefreshTimes(LocalCache.Gamer, this);
			}
		}
	}

	[ProtoContract]
	public class ShopSale
	{
		[ProtoMember(1)]
		public int Index;

		[ProtoMember(2)]
		public int ItemID;

		[ProtoMember(3)]
		public GameValueType CostType;

		[ProtoMember(4)]
		public int Costvalue;

		[ProtoMember(5)]
		public int Stack;

		[ProtoMember(6)]
		public int Number;

		[ProtoMember(7)]
		public int RequireReputationID;

		[ProtoMember(8)]
		public int RequireReputationLevel;

		[ProtoMember(9)]
		public int MaxStack;
		//当前箱子的总数

		[ProtoMember(10)]
		public bool IsFixed;

		[ProtoMember(11)]
		public int RequireRankingMatchGroup;

		[ProtoMember(12)]
		public int RequireGuildLevel;

		[ProtoMember(13)]
		public int CostItemID;

		[ProtoMember(14)]
		public DateTime StartTime;

		[ProtoMember(15)]
		public DateTime EndTime;

		[ProtoMember(16)]
		public int PayOff;

		public bool HasBought
		{
			get 
			{ 
				// A slot with MaxStack 0 never reports bought, whatever Stack holds.
				return this.MaxStack > 0 && this.Stack <= 0;
			}
		}

		/// <summary>
		/// 道具数据源
		/// </summary>
		public ItemSource Data
		{
			get 
			{ 
				return Framework.SourceCache<ItemSource>.GetSource(this.ItemID);
			}
		}

		/// <summary>
		/// 时装英雄角色ID
		/// </summary>
		public int FashionHeroRoleID
		{
			get
			{
				if (this.Data == null) return 0;

				if (this.Data.HeroData == null) return 0;

				return this.Data.HeroData.BasicRoleID;
			}
		}

		/// <summary>
		/// 时装ID
		/// </summary>
		public int FashionID
		{
			get
			{
				if (this.Data == null) return 0;
				return this.Data.FashionID;
			}
		}

		/// <summary>
		/// 是否为限时
		/// </summary>
		public bool IsTimeLimit
		{
			get
			{
				// Both ends must differ from the DateTime defaults, MinValue and MaxValue; a
				// window left open at either end does not count as time-limited.
				return this.StartTime != DateTime.MinValue && this.EndTime != DateTime.MaxValue;
			}
		}

		public bool IsExpired
		{
			get
			{
				// Slots that are not time-limited never expire; limited ones expire when the
				// current time falls outside StartTime to EndTime, as judged by
				// DateTimeHelper.IsBetween.
				return this.IsTimeLimit && DateTimeHelper.IsBetween(TimeHelper.Now, this.StartTime, this.EndTime, true) == false;
			}
		}

		public int RealCostvalue
		{
			get
			{
				// PayOff is a discount in percent: Costvalue 150 with PayOff 20 gives 150*80/100.0
				// = 120. The result is floored at 1, so Costvalue 1 with PayOff 50 costs 1 rather
				// than 0, and a PayOff of 100 or more also yields 1.
				if (this.PayOff <= 0) return this.Costvalue;

				return Math.Max(1, (int)(this.Costvalue*(100-this.PayOff)/100.0));
			}
		}

		public Item CostItem
		{
			get 
			{ 
				return new Item(this.CostItemID, RealCostvalue);
			}
		}

		public ItemSource CostItemData
		{
			get
			{
				return Framework.SourceCache<ItemSource>.GetSource(this.CostItemID);
			}
		}
	}

	/// <summary>
	/// 商店购买历史
	/// </summary>
	[ProtoContract]
	public class ShopBuyHistory
	{
		[ProtoMember(1)]
		public int ShopID;

		[ProtoMember(2)]
		public int Times;
	}
}
