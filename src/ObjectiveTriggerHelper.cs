/*
 * Maps an objective trigger type to the screen where the player can work on that objective, and
 * optionally opens it. Guide is one switch in which each group of related trigger types shares one
 * open call on UIManager or WindowManager, guarded by isExecute, then breaks to a shared return of
 * true. Types with no screen, including every type not listed, return false at once without
 * opening anything. Calling with isExecute false therefore asks whether a guide target exists
 * without touching the UI.
 */
using Destiny.Framework;
using Destiny.Game;

public static class ObjectiveTriggerHelper
{
#region Dungeon [4.1.7]
	/// <summary>
	/// Returns true exactly when the type has a destination, and any open call happens before that
	/// return, so a true result with isExecute set means the window has already been requested.
	/// </summary>
	public static bool Guide(ObjectiveTriggerType type, int dataID = 0, bool isExecute = true)
	{
		switch (type)
		{
		#region Buy Gold
		case ObjectiveTriggerType.BuyMoney:
			// Every guarded case has this shape: with isExecute false the call is skipped, but
			// control still reaches break and the final return true.
			if (isExecute)
			{
				UIManager.OpenBuyGold();
			}
			break;
		#endregion

		#region Buy Energy
		case ObjectiveTriggerType.BuyEnergy:
			if (isExecute)
			{
				UIManager.OpenBuyEnergy();
			}
			break;
		#endregion

		#region RMB Shop
		// All charge, purchase and daily-charge objectives share this one destination, so another
		// charge-style trigger only needs a new case label here.
		case ObjectiveTriggerType.GainRMB:
		case ObjectiveTriggerType.ChargeRMB:
		case ObjectiveTriggerType.TotalChargedRMB:
		case ObjectiveTriggerType.DailyCharge:
		case ObjectiveTriggerType.DailyTotalCharge:
		case ObjectiveTriggerType.DailyTotalChargerFinish:
		case ObjectiveTriggerType.ActivityChargeAny:
		case ObjectiveTriggerType.BuyRMB:
		case ObjectiveTriggerType.DailyTotalCharge100:
		case ObjectiveTriggerType.DailyTotalCharge480:
		case ObjectiveTriggerType.DailyTotalCharge1000:
			if (isExecute)
			{
				UIManager.OpenRMBShop(false);
			}
			break;
		#endregion

		#region Hero 
		case ObjectiveTriggerType.HeroLevelUp:
		case ObjectiveTriggerType.HeroMaxStar:
		case ObjectiveTriggerType.HeroStar:
		case ObjectiveTriggerType.HeroAwaken:
		case ObjectiveTriggerType.HeroRoleAbilityTimes:
		case ObjectiveTriggerType.HeroAbilityLevelUpTotal:
		case ObjectiveTriggerType.HeroMasterNumber:
		case ObjectiveTriggerType.HeroBreakThrough:
		case ObjectiveTriggerType.HeroStarUpLessThan5Total:
		case ObjectiveTriggerType.HeroStarUpLargerThan5Total:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.HeroList);
			}
			break;
		#endregion

		#region Pet
		case ObjectiveTriggerType.PetLevelUp:
		case ObjectiveTriggerType.PetLevelUp_MaxLevel:
			if (isExecute)
			{
				// Pet objectives open the God window rather than a pet-specific one, and the extra
				// arguments are passed through as given.
				WindowManager.OpenWindow(WindowType.God, -1, 1);
			}
			break;
		#endregion

		#region Item vs Relic
		// These types have no destination: the early return bypasses the final return true and
		// opens nothing, whatever isExecute is.
		case ObjectiveTriggerType.ItemGainByType:
		case ObjectiveTriggerType.GainRelic:
			return false;
		#endregion
		#region Mo Jing
		case ObjectiveTriggerType.RelearnMoJing:
		case ObjectiveTriggerType.MoJingUpgradeTotal:
		case ObjectiveTriggerType.MoJingEquip:
		case ObjectiveTriggerType.MoJingRarityLevelTimesTotal:
		case ObjectiveTriggerType.MoJingUpgrade:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.MoJing, null, 0);
			}
			break;
	    // Gaining Mo Jing of a rarity is kept apart from the other Mo Jing cases because it
	    // returns false instead of opening the MoJing window.
	    case ObjectiveTriggerType.MoJingGain_Rarity:
	 		return false;
		#endregion

		#region Meal
		case ObjectiveTriggerType.MiJingFinishWithMealBuff:
		case ObjectiveTriggerType.EatMeal:
		case ObjectiveTriggerType.MealCannotEatMore:
		case ObjectiveTriggerType.SendPMWithEmot:
			return false;
		#endregion
		#region Friend
		// RaidBossSingleJoin is grouped with the friend objectives, so it also opens the Social
		// window.
		case ObjectiveTriggerType.FriendPK:
		case ObjectiveTriggerType.FriendSendGift:
		case ObjectiveTriggerType.RaidBossSingleJoin:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.Social);
			}
			break;
		#endregion

		case ObjectiveTriggerType.HireFriendShadowHero:
		return false;
		#region Copy no-involve
		// EquipRarityTotal is routed with the copy objectives and opens the Copy window.
		case ObjectiveTriggerType.CompleteCopy:
		case ObjectiveTriggerType.ResetCopy:
		case ObjectiveTriggerType.CopyHeroReward:
		case ObjectiveTriggerType.CopyMoneyReward:
		case ObjectiveTriggerType.CopyTotalTimes:
		case ObjectiveTriggerType.CopyChapterNormalStar:
		case ObjectiveTriggerType.CopyChapterEliteStar:
		case ObjectiveTriggerType.CopyEnter:
		case ObjectiveTriggerType.CopyEnterWithShadow:
		case ObjectiveTriggerType.CopyAFKRewardGet:
		case ObjectiveTriggerType.EquipRarityTotal:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.Copy);
			}
			break;
		#endregion
		#region Arena
		case ObjectiveTriggerType.FinishArenaBattle:
		case ObjectiveTriggerType.ArenaRank:
		case ObjectiveTriggerType.ArenaChallenge:
		case ObjectiveTriggerType.ArenaChallenge_King:
		case ObjectiveTriggerType.ArenaTotalWin:
		case ObjectiveTriggerType.ArenaTotalTimes:
		case ObjectiveTriggerType.ArenaBestScore:
		case ObjectiveTriggerType.ArenaWin:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.Arena);
			}
			break;
		#endregion
		#region Lottery
		// HeroRoleAbilityNum and HeroWikiGain lead to the Lottery window alongside the draw
		// objectives.
		case ObjectiveTriggerType.HeroRoleAbilityNum:
		case ObjectiveTriggerType.HeroWikiGain:
		case ObjectiveTriggerType.DrawNormalLottery:
		case ObjectiveTriggerType.DrawLottery:
		case ObjectiveTriggerType.DrawRoleLottery:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.Lottery);
			}
			break;
		#endregion
		#region HeroDetail
		case ObjectiveTriggerType.EquipWeapon:
		case ObjectiveTriggerType.EquipMaxStar:
		case ObjectiveTriggerType.EnchantStoneMaxLevel:
		case ObjectiveTriggerType.EquipStarUp:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.HeroDetail);
			}
			break;
		#endregion
		#region DailyActivity
		case ObjectiveTriggerType.DailyActivityFinalReward:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.DailyActivity);
			}
			break;
		#endregion
		#region SlotMachine
		case ObjectiveTriggerType.SlotMachineDraw:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.WishingPool);
			}
			break;
		#endregion
		#region Dungeon
		// Dungeon and dice map objectives use dedicated WindowManager helpers instead of
		// OpenWindow with a WindowType.
		case ObjectiveTriggerType.DungeonBestComplete:
			if (isExecute)
			{
				WindowManager.OpenDungeonWindow();
			}
			break;
		#endregion
		#region DiceMap
		case ObjectiveTriggerType.DiceMapComplete:
		case ObjectiveTriggerType.DiceMapCompleteTotal:
			if (isExecute)
			{
				WindowManager.OpenDicemapWindow();
			}
			break;
		#endregion
		#region Treasure 
		case ObjectiveTriggerType.TreasuremapStart:
		case ObjectiveTriggerType.TreasuremapDig:
		case ObjectiveTriggerType.TreasuremapFinish:
		case ObjectiveTriggerType.TreasuremapHeroReward:
		case ObjectiveTriggerType.TreasuremapMoneyReward:
		case ObjectiveTriggerType.TreasuremapStartByTime:
		case ObjectiveTriggerType.TreasuremapTotalTimes:
		case ObjectiveTriggerType.TreasuremapTotalExtraTimes:
		case ObjectiveTriggerType.TreasuremapTotalRareTimes:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.Treasure);
			}
			break;
		#endregion
		#region Recast
		case ObjectiveTriggerType.EquipRefine:
			if (isExecute)
			{
				WindowManager.OpenWindow(WindowType.EquipRecast);
			}
			break;
		#endregion
		// Any trigger type without a case, including values added to the enum later, reports no
		// destination.
		default :
			return false;

		}

		// Reached only through a break, so only cases that have a screen return true.
		return true;
	}
#endregion
}
