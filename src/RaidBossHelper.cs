/*
 * Helpers over the cached local gamer's raid boss state: they merge boss displays, shop purchase
 * history and invite rows into lists held by LocalCache.Gamer, and read activity and challenge
 * data back out. Merges match entries by a key (UniqueID, Index or GamerID) and update the cached
 * object in place when found, so references held elsewhere see the new values. Otherwise the
 * incoming object itself is stored. Activity boss lookups compare the activity's BossList with the
 * gamer's FinishBossList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Destiny.Framework;
using Destiny.Game;

public static class RaidBossHelper
{
#region RaidBossDisplay
	/// <summary>
	/// Upserts by UniqueID into LocalCache.Gamer.BossData.ListCurrentRaidBoss: on a match the
	/// listed fields are assigned onto the cached instance, which is returned; otherwise
	/// bossDisplay itself is stored and returned.
	/// </summary>
	public static RaidBossDisplay RenewRaidBossDisplay(this List<RaidBossDisplay> raidBossDisplayList, RaidBossDisplay bossDisplay)
	{
		RaidBossDisplay raidBossDisplay = LocalCache.Gamer.BossData.ListCurrentRaidBoss.Find(t => t.UniqueID == bossDisplay.UniqueID);
		if (raidBossDisplay != null)
		{
			raidBossDisplay.RaidBossID = bossDisplay.RaidBossID;
			raidBossDisplay.ExpiredTime = bossDisplay.ExpiredTime;
			raidBossDisplay.RankList = bossDisplay.RankList;
			raidBossDisplay.HP = bossDisplay.HP;
			raidBossDisplay.MaxHP = bossDisplay.MaxHP;
			raidBossDisplay.Type = bossDisplay.Type;
			// Both paths set the next request time to now plus GlobalVar.RaidBossRenewDisplayTime
			// seconds, so a value of 30 puts it 30 seconds ahead.
			raidBossDisplay.NextRequestTime = TimeHelper.Now.AddSeconds(GlobalVar.RaidBossRenewDisplayTime);
			raidBossDisplay.PropertyList = bossDisplay.PropertyList;
			raidBossDisplay.BattleRewardList = bossDisplay.BattleRewardList;
			raidBossDisplay.RequireItemStr = bossDisplay.RequireItemStr;
			raidBossDisplay.RankRewardStr = bossDisplay.RankRewardStr;
			raidBossDisplay.EnergyCost = bossDisplay.EnergyCost;
			return raidBossDisplay;
		}

		bossDisplay.NextRequestTime = TimeHelper.Now.AddSeconds(GlobalVar.RaidBossRenewDisplayTime);
		LocalCache.Gamer.BossData.ListCurrentRaidBoss.Add(bossDisplay);
		return bossDisplay;
	}
	
	/// <summary>
	/// Returns null when no cached boss has that UniqueID.
	/// </summary>
	public static RaidBossDisplay GetRaidBoss(this LocalGamer gamer, Guid bossUniqueID)
	{
		return gamer.BossData.ListCurrentRaidBoss.Find(t => t.UniqueID == bossUniqueID);
	}

	/// <summary>
	/// Builds invite rows for friends at or above the raid boss unlock level. A friend already in
	/// InvitePlayerList only gets BossUniqueID updated on that cached row and is left out of the
	/// result. New rows start at DateTime.MinValue, which any real time exceeds. Example: unlock
	/// level 20, friends at 15, 25 and 30, only the 30 cached, gives one row, for the 25.
	/// </summary>
	public static List<RaidBossInvite_UI> ToRaidBossInviteList(this List<SocialGamer> listGamer, Guid bossUniqueID)
	{
		List<RaidBossInvite_UI> inviteList = new List<RaidBossInvite_UI>();
		int unlockLevel = SystemLockHelper.GetSystemLockedLevel(SystemType.RaidBoss);
		for (int i = 0; i < listGamer.Count; i++)
		{
			var gamer = listGamer.Get(i);

			if(gamer.Level < unlockLevel)
				continue;
			var item = LocalCache.Gamer.RaidBossData.InvitePlayerList.Find(t => t.GamerID == gamer.GamerID);
			if (item != null)
			{
				item.BossUniqueID = bossUniqueID;
				continue;
			}
			item = new RaidBossInvite_UI
			{
				GamerID = gamer.GamerID,
				FriendGamer = gamer,
				NextInviteTime = DateTime.MinValue,
				BossUniqueID = bossUniqueID,
			};
			inviteList.Add(item);
		}
		return inviteList;
	}
#endregion
#region ActivityBoss

	public static List<RaidBossActivityBossConfig> GetStartActivityRaidBossList(this RaidBossActivity activityBoss)
	{
		return new List<RaidBossActivityBossConfig>();
	}

	public static RaidBossActivityBossConfig GetFirstActiveBoss(this RaidBossActivity activityBoss)
	{
		return null;
	}

	/// <summary>
	/// Returns the first boss in BossList order whose UniqueID is not in FinishBossList, or null
	/// with no activity or all bosses finished; it does not check RequireLevel.
	/// </summary>
	public static RaidBossActivityBossConfig GetCurrentActiveBoss()
	{
		RaidBossActivity activity = LocalCache.Gamer.BossData.ActivityRadiBoss;
		if(activity == null) return null;
		GamerActivityBossData activityBossData = LocalCache.Gamer.BossData.ActivityBossData;
		return activity.BossList.Find(t => !activityBossData.FinishBossList.Has(b => b == t.UniqueID));
	}
	
	public static bool HasActivityRaidBossActive()
	{
		RaidBossActivity activity = LocalCache.Gamer.BossData.ActivityRadiBoss;
		if(activity == null) return false;
		if(activity.RequireLevel > LocalCache.Gamer.Level) return false;
		GamerActivityBossData activityBossData = LocalCache.Gamer.BossData.ActivityBossData;
		// True when at least one boss is unfinished, once the level gate above has passed.
		return activity.BossList.Has(t => !activityBossData.FinishBossList.Has(b => b == t.UniqueID));
	}
#endregion

	//RaidBoss Shop
	public static void RenewRaidShopHistoryList(this GamerRaidBossData raidData,RaidBossShopBuyHistory history)
	{
		// Upserts by Index: an existing record only takes the new BuyTimes, while an unknown Index
		// stores the passed history object itself.
		RaidBossShopBuyHistory info = raidData.RaidShopHistoryList.Find(t => t.Index == history.Index);
		if (info == null)
		{
			raidData.RaidShopHistoryList.Add(history);
		}
		else
		{
			info.BuyTimes = history.BuyTimes;
		}
	}

	//Rank reward
	public static List<RaidBossRankReward_UI> MergeRandRewardList(this List<ItemReward> rewardList)
	{
		// Groups rewards by Group, keeping input order inside each group, then sorts groups
		// ascending with the stable OrderBy. Example: rewards a, b, c in groups 2, 1, 2 give [1:
		// b] then [2: a, c]. An empty input gives an empty list.
		List<RaidBossRankReward_UI> groupList = new List<RaidBossRankReward_UI>();
		for (int i = 0; i < rewardList.Count; i++)
		{
			var reward = rewardList.Get(i);
			var group = groupList.Find(t => t.Group == reward.Group);
			if (group == null)
			{
				group = new RaidBossRankReward_UI { Group = reward.Group};
				group.RewardList.Add(reward);
				groupList.Add(group);
			}
			else
			{
				group.RewardList.Add(reward);
			}
		}

		groupList = groupList.OrderBy(t => t.Group).ToList();
		return groupList;
	}
	
	//ChallengeRecord
	public static GamerRaidBossChallengeRecord GetRaidBossChallengeRecord(this LocalGamer gamer, RaidBossType type)
	{
		// Single, Activity and Guild each map to their own record, and any other type yields null.
		switch (type)
		{
			case RaidBossType.Single:
				return gamer.RaidBossData.SingleChallengeRecord;
			case RaidBossType.Activity:
				return gamer.RaidBossData.ActivityChallengeRecord;
			case RaidBossType.Guild:
				return gamer.RaidBossData.GuildChallengeRecord;
			default:
				return null;
		}
	}

	/// <summary>
	/// 检查挑战BOSS的要求是否满足
	/// </summary>
	public static bool ValidateRaidBossChallengeRequirement(RaidBossSource source,List<Hero> heroList)
	{
		if (source.Type == RaidBossType.Single)
		{
			return true;
		}
		if (source.Type == RaidBossType.Activity)
		{
			return true;
		}
		
		return true;
	}
	
	public static string GetRaidBossCondition(RaidBossSource source)
	{
		var builder = new StringBuilder();
		return builder.ToString();
	}
}
