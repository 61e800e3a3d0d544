/*
 * Protobuf messages for raid bosses: invites, challengers on a rank list, creation records, full
 * and summary boss displays, a player's challenge and kill history, timed boss activities, and the
 * boss shop with its buy history. Several types hold only a RaidBossID and look up static boss
 * config through SourceCache<RaidBossSource> when asked, and RaidBossDisplay caches two reward
 * lists taken from that config. Expiry, status and shop-open flags compare stored times with
 * TimeHelper.Now on each read instead of storing a state. Computed properties and fields without
 * ProtoMember stay local and are not sent.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class RaidBossInvite
	{
		[ProtoMember(1)]
		public Guid UniqueID;

		[ProtoMember(2)]
		public int RaidBossID;

		[ProtoMember(3)]
		public string InviteFromGamerName;

		[ProtoMember(4)]
		public DateTime ExpiredTime;

		[ProtoMember(5)]
		public int InviteFromGamerLevel;

		[ProtoMember(6)]
		public int InviteFromGamerAvatar;

		[ProtoMember(7)]
		public int InviteFromGamerAvatarAura;

		/// <summary>
		/// ReceiveTime and HasRead carry no ProtoMember attribute, so they exist only on the local
		/// copy.
		/// </summary>
		public DateTime ReceiveTime;

		[ProtoMember(8)]
		public int Level;

		[ProtoMember(9)]
		public int StarLevel;

		/// <summary>
		/// The test is strictly later than ExpiredTime, so at the exact expiry instant the invite
		/// still counts as live; it is checked again against TimeHelper.Now on every read.
		/// </summary>
		public bool HasExpired
		{
			get
			{
				return TimeHelper.Now > this.ExpiredTime;
			}
		}

		/// <summary>
		/// Looks up the static boss config in SourceCache on every read; the invite itself keeps
		/// nothing from it.
		/// </summary>
		public RaidBossSource Data
		{
			get 
			{ 
				return Framework.SourceCache<RaidBossSource>.GetSource(this.RaidBossID);
			}
		}

		public bool HasRead { set; get; }
	}


	[ProtoContract]
	public class BossChallenger
	{
		[ProtoMember(1)]
		public Guid GamerID;

		[ProtoMember(2)]
		public string GamerName;

		[ProtoMember(3)]
		public Int64 Value;

		[ProtoMember(4)]
		public string ServerID;

		[ProtoMember(5)]
		public bool IsChallenging;

		public BossChallenger()
		{

		}

		public BossChallenger(Guid gamerID, string gamerName)
		{
			this.GamerID = gamerID;
			this.GamerName = gamerName;
		}
	}

	[ProtoContract]
	public class BossCreateRecord
	{
		[ProtoMember(1)]
		public Guid BossUniqueID;

		[ProtoMember(2)]
		public RaidBossType Type;

		[ProtoMember(3)]
		public DateTime ExpiredTime;

		[ProtoMember(4)]
		public int RaidBossID;

		public bool HasExpired
		{
			get
			{
				return TimeHelper.Now > this.ExpiredTime;
			}
		}
	}

	[ProtoContract]
	public class RaidBossDisplay
	{
		[ProtoMember(1)]
		public int RaidBossID;

		[ProtoMember(2)]
		public Guid UniqueID;

		[ProtoMember(3)]
		public DateTime ExpiredTime;

		[ProtoMember(4)]
		public List<BossChallenger> RankList = new List<BossChallenger>();

		[ProtoMember(5)]
		public Int64 HP;

		[ProtoMember(6)]
		public Int64 MaxHP;

		[ProtoMember(7)]
		public RaidBossType Type;

		/// <summary>
		/// StarLevel and PhysicalAttack both come from the boss config through Data, not from
		/// serialized fields, so they follow RaidBossID.
		/// </summary>
		public int StarLevel
		{
			get
			{
				return this.Data.StarLevel;
			}
		}

		public int PhysicalAttack
		{
			get
			{
				return this.Data.Attack;
			}
		}

		[ProtoMember(8)]
		public List<ItemReward> BattleRewardList = new List<ItemReward>();

		[ProtoMember(9)]
		public List<int> PropertyList = new List<int>();

		[ProtoMember(10)]
		public string RequireItemStr;

		[ProtoMember(11)]
		public string RankRewardStr;

		[ProtoMember(12)]
		public int EnergyCost;

		[ProtoMember(13)]
		public int Level;

		public RaidBossSource Data
		{
			get 
			{ 
				return Framework.SourceCache<RaidBossSource>.GetSource(this.RaidBossID);
			}
		}

		/// <summary>
		/// Gives remaining HP as a fraction of MaxHP; for example, HP 250 with MaxHP 1000 gives
		/// 0.25. Negative HP returns 0, and HP 0 also works out to 0, which matches IsDead treating
		/// 0 as dead.
		/// </summary>
		public double HPPercent
		{ 
			get
			{
				if (this.HP >= 0)
				{
					return (double)this.HP / (double)this.MaxHP;
				}
				else
				{
					return 0;
				}
			}
		}

		public bool IsDead
		{
			get
			{
				return this.HP <= 0;
			}
		}

		/// <summary>
		/// The list is built once, on the first read, from Data.RequireList and reused after that,
		/// so a later change to RaidBossID does not rebuild it.
		/// </summary>
		private List<ItemReward> _requireList;
		public List<ItemReward> RequireList
		{
			get
			{
				if (this._requireList == null)
				{
					this._requireList = ItemHelper.ToItemRewardList(this.Data.RequireList);
				}

				return this._requireList;
			}
		}

		/// <summary>
		/// Keeps whatever list Data.RankRewardList returned on the first read and hands back that
		/// same reference afterwards.
		/// </summary>
		private List<ItemReward> _rankRewardList;
		public List<ItemReward> RankRewardList
		{
			get
			{
				if (this._rankRewardList == null)
				{
					this._rankRewardList = this.Data.RankRewardList;
				}
				return this._rankRewardList;
			}
		}

		[ProtoMember(15)]
		public int Fighting;

		[ProtoMember(17)]
		public int SpellAttack;

		/// <summary>
		/// NextRequestTime and CurrentRaidBossChallengeLadder carry no ProtoMember attribute, so
		/// they are local-only.
		/// </summary>
		public DateTime NextRequestTime;

		public int CurrentRaidBossChallengeLadder;
	}

	/// <summary>
	/// Holds summary flags that are computed elsewhere and sent as plain values, unlike
	/// RaidBossDisplay, which derives HPPercent and IsDead from HP.
	/// </summary>
	[ProtoContract]
	public class RaidBossSimpleDisplay
	{
		[ProtoMember(1)]
		public Guid UniqueID;

		[ProtoMember(2)]
		public bool IsMax;
		//达到当前组的血量上限

		[ProtoMember(3)]
		public bool IsDead;

		[ProtoMember(4)]
		public double HPPercent;

		[ProtoMember(5)]
		public bool HasJoined;

		[ProtoMember(6)]
		public bool HasExpired;
	}

	/// <summary>
	/// Pairs the outcome of each challenge with per-boss kill counts, both keyed by RaidBossID.
	/// </summary>
	[ProtoContract]
	public class GamerRaidBossChallengeRecord
	{
		[ProtoMember(1)]
		public List<RaidBossChallengeResult> RecordList = new List<RaidBossChallengeResult>();

		[ProtoMember(2)]
		public List<RaidBossKillRecord> BossKillTimesList = new List<RaidBossKillRecord>();
	}

	[ProtoContract]
	public class RaidBossChallengeResult
	{
		[ProtoMember(1)]
		public int RaidBossID;

		[ProtoMember(2)]
		public bool HasKilled;

		/// <summary>
		/// Not serialized, so it stays 0 on a received result unless local code sets it.
		/// </summary>
		public int Index;

		public RaidBossChallengeResult()
		{
		}

		public RaidBossChallengeResult(int raidBossID, bool hasKill)
		{
			this.RaidBossID = raidBossID;
			this.HasKilled = hasKill;
		}

		public RaidBossSource Data
		{
			get { return Framework.SourceCache<RaidBossSource>.GetSource(this.RaidBossID); }
		}
	}

	[ProtoContract]
	public class RaidBossKillRecord
	{
		[ProtoMember(1)]
		public int RaidBossID;

		[ProtoMember(2)]
		public int KillTimes;
	}


	[ProtoContract]
	public class RaidBossActivity
	{
		[ProtoMember(1)]
		public Guid UniqueID;

		[ProtoMember(2)]
		public DateTime StartTime;

		[ProtoMember(3)]
		public DateTime EndTime;

		[ProtoMember(4)]
		public int RequireLevel;

		[ProtoMember(5)]
		public List<RaidBossActivityBossConfig> BossList = new List<RaidBossActivityBossConfig>();

		[ProtoMember(6)]
		public List<ItemReward> RankRewardList = new List<ItemReward>();

		public bool HasPoint;

		/// <summary>
		/// Uses a half-open window: Waiting before StartTime, Ongoing from StartTime up to but not
		/// including EndTime, and Closed from EndTime on.
		/// </summary>
		public ActivityStatus Status
		{
			get
			{
				var now = TimeHelper.Now;

				if (now < this.StartTime)
				{
					return ActivityStatus.Waiting;
				}
				else if (now >= this.StartTime && now < this.EndTime)
				{
					return ActivityStatus.Ongoing;
				}
				else
				{
					return ActivityStatus.Closed;
				}
			}
		}

		public bool IsLevelReach
		{
			get 
			{ 
				// Compares against LocalCache.Gamer.Level, the locally cached player, since the
				// activity itself stores only the required level.
				return LocalCache.Gamer.Level >= this.RequireLevel;
			}
		}
	}
	[ProtoContract]
	public class RaidBossActivityBossConfig
	{
		[ProtoMember(1)]
		public int RaidBossID;

		[ProtoMember(2)]
		public Guid UniqueID;

		public RaidBossActivityBossConfig()
		{
		}

		public RaidBossSource Data
		{
			get 
			{ 
				return Framework.SourceCache<RaidBossSource>.GetSource(this.RaidBossID);
			}
		}
	}
	[ProtoContract]
	public class RaidBossShop
	{
		[ProtoMember(1)]
		public Guid UniqueID;

		[ProtoMember(2)]
		public DateTime StartTime;

		[ProtoMember(3)]
		public DateTime EndTime;

		[ProtoMember(4)]
		public List<RaidBossShopItem> SaleList = new List<RaidBossShopItem>();

		[ProtoMember(5)]
		public DateTime EnableBuyTime;

		/// <summary>
		/// The shop is visible while StartTime &lt;= now &lt; EndTime.
		/// </summary>
		public bool IsShopDisplay
		{ 
			get
			{
				return this.StartTime <= TimeHelper.Now && EndTime > TimeHelper.Now;
			} 
		}

		/// <summary>
		/// Buying needs the shop to be visible and EnableBuyTime to have passed, so an
		/// EnableBuyTime after EndTime leaves the shop shown but never buyable.
		/// </summary>
		public bool IsShopEnableBuy
		{
			get
			{
				return this.IsShopDisplay && this.EnableBuyTime <= TimeHelper.Now;
			}
		}
	}
	[ProtoContract]
	public class RaidBossShopItem
	{
		[ProtoMember(1)]
		public int Index;

		[ProtoMember(2)]
		public int ItemID;

		[ProtoMember(3)]
		public int Number;

		[ProtoMember(4)]
		public int StackNumber;

		[ProtoMember(5)]
		public int CostValue;

		[ProtoMember(6)]
		public int PayOff;
	}
	[ProtoContract]
	public class RaidBossShopBuyHistory
	{
		[ProtoMember(1)]
		public int Index;

		[ProtoMember(2)]
		public int BuyTimes;
	}
}
