/*
 * Reads the player's copy progress from LocalCache.Gamer.PvEData and the static chapter and copy
 * tables in SourceCache to decide what is unlocked. A copy counts as cleared for unlocking when
 * its CopyHistory exists with IsBossKilled set, and most checks use GetCopyHistory for that
 * lookup. It also builds drop previews, maps copies to chapters and difficulties, and prices quick
 * AFK runs.
 */
using System.Collections.Generic;
using System.Linq;
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
	public static class CopyHelper
	{
		/// <summary>
		/// 获取副本
		/// </summary>
		/// <param name="rootID"></param>
		/// <returns></returns>
		public static CopyHistory GetCopyHistory(int rootID)
		{
			// Linear scan that returns the first history with that CopyID, or null when the copy
			// has never been played.
			for (int i = 0, imax = LocalCache.Gamer.PvEData.CopyHistoryList.Count; i < imax; i++)
			{
				if (LocalCache.Gamer.PvEData.CopyHistoryList[i].CopyID == rootID)
				{
					return LocalCache.Gamer.PvEData.CopyHistoryList[i];
				}
			}
			return null;
		}
		/// <summary>
		/// 获取下一个副本
		/// </summary>
		/// <param name="chapterID"></param>
		/// <param name="copyID"></param>
		/// <returns></returns>
		public static bool QueryNextCopy(ref int chapterID, ref int copyID)
		{
			int cpID = chapterID;
			int cyID = copyID;
			var chapterSource = SourceCache<ChapterSource>.GetSourceList().ToList().Find(t => t.ChapterID == cpID);
			if (chapterSource == null)
			{
				return false;
			}
			chapterSource.CopyList.Find(t => t.CopyID == cyID);
			return false;
		}

		public static bool CheckCopyChapterUnlocked(ChapterSource chapter)
		{
			// Chapters are chained by Order: chapter N opens once the highest-Order copy of
			// chapter N-1 has its boss killed. If no chapter has Order - 1, this is the first
			// chapter, and a previous chapter with no copies does not block it.
			var preChapter = SourceCache<ChapterSource>.GetSourceList().FirstOrDefault(t => t.Order == chapter.Order-1);
			if (preChapter == null)
			{
				//第一章
				return true;
			}

			var lastCopy = preChapter.CopyList.OrderByDescending(t => t.Order).FirstOrDefault();
			if (lastCopy == null)
			{
				return true;
			}

			var history = GetCopyHistory(lastCopy.CopyID);
			if (history != null && history.IsBossKilled)
			{
				return true;
			}

			return false;

		}

		public static bool CheckCopyUnlocked(int copyID)
		{
			CopySource source = SourceCache<CopySource>.GetSource(copyID);
			// A zero RequireLevel or RequireFighting skips that check. Example: RequireLevel 10
			// with a gamer level of 9 returns false before any copy history is read.
			if (source.RequireLevel > 0 && LocalCache.Gamer.Level < source.RequireLevel)
			{
				return false;
			}
			if (source.RequireFighting > 0 && LocalCache.Gamer.Fighting < source.RequireFighting)
			{
				return false;
			}
			// A copy with no required copy is open once level and fighting power are met.
			if (source.RequireCopyID == 0)
			{
				return true;
			}
			CopyHistory h = GetCopyHistory(source.RequireCopyID);
			if (h == null || !h.IsBossKilled)
			{
				return false;
			}
			return true;
		}

		public static void RenewHistory(CopyHistory history)
		{
			CopyHistory h = GetCopyHistory(history.CopyID);
			if (h != null)
			{
				// The old entry is removed and the new one appended, so the list keeps one entry
				// per CopyID but the renewed copy moves to the end.
				LocalCache.Gamer.PvEData.CopyHistoryList.Remove(h);
			}
			LocalCache.Gamer.PvEData.CopyHistoryList.Add(history);
		}

		public static bool HasPrevCopyCompleted(this CopySource copy)
		{
			// Tests only whether a history exists for the required copy, not IsBossKilled as
			// CheckCopyUnlocked does.
			if (copy.RequireCopyID == 0)
			{
				return true;
			}
			return GetCopyHistory(copy.RequireCopyID) != null;
		}

		/// <summary>
		/// 获取副本所属章节ID
		/// </summary>
		/// <param name="copyID"></param>
		/// <returns></returns>
		public static int GetCopyChapter(int copyID)
		{
			List<ChapterSource> chapterList = SourceCache<ChapterSource>.GetSourceList().ToList();
			for (int i = 0, imax = chapterList.Count; i < imax; i++)
			{
				var source = chapterList[i];
				for (int j = 0, jmax = source.CopyList.Count; j < jmax; j++)
				{
					if (source.CopyList[j].CopyID == copyID)
					{
						return source.ChapterID;
					}
				}
			}
			// A copy found in no chapter reports chapter 1.
			return 1;
		}

		/// <summary>
		/// 获取副本难度
		/// </summary>
		/// <param name="afkCopyID"></param>
		/// <returns></returns>
		public static int GetChapterDiffcult(int afkCopyID)
		{
			// FixedCopyChapterData runs before every lookup. The table is keyed by copy ID, and a
			// missing entry reports difficulty 1.
			FixDataManager.FixedCopyChapterData();
			ChapterSource chapterSource = LocalCache.DicCopyChapterTable.Get(afkCopyID, null);
			if (chapterSource == null)
			{
				return 1;
			}
			return chapterSource.Difficult;
		}

		/// <summary>
		/// 难度章节是否解锁
		/// </summary>
		public static bool CheckDiffcultChapterUnlocked(int diffcult)
		{
			// Takes the lowest-Order chapter of that difficulty, so a difficulty opens when its
			// first chapter does; a difficulty with no chapters stays locked.
			ChapterSource source = SourceCache<ChapterSource>.GetSourceList().OrderBy(t => t.Order).FirstOrDefault(t => t.Difficult == diffcult);
			if (source == null)
			{
				return false;
			}
			return CheckCopyChapterUnlocked(source);
		}

		public static string getDiffcultText(int diffcult)
		{
			// Builds a translation key; for example, difficulty 2 gives Msg_COPYDIFFCUT_2.
			return "Msg_COPYDIFFCUT_" + diffcult;
		}


		/// <summary>
		/// 副本掉落列表
		/// </summary> 
		public static List<Item> GetCopyDropItemList(this CopySource copySource)
		{
			List<Item> tempItems=new List<Item>();
			for (int i = 0; i < copySource.DropGroupCDList.Count; i++)
			{
				// Gathers every possible drop of each group, and StackItems then merges the
				// combined list.
				ItemDropGroupSource itemGroup = SourceCache<ItemDropGroupSource>.GetSource(copySource.DropGroupCDList.Get(i).DropGroupID);
				var item = ItemDropHelper.GetAllDropItemList(itemGroup);
				tempItems.AddRange(item);
			}

			tempItems = ItemHelper.StackItems(tempItems);
			return tempItems;
		}
		/// <summary>
		/// 获取副本进度
		/// </summary>
		/// <param name="dailyCopyID"></param>
		/// <returns></returns>
		public static DailyCopyHistory GetDailyCopyHistory(this LocalGamer gamer,int dailyCopyID)
		{
			DailyCopySource source = SourceCache<DailyCopySource>.GetSource(dailyCopyID);
			// The daily copy ID is first mapped to its RootID, and the first history with that
			// root is returned, or null when none is recorded.
			return gamer.PvEData.DailyCopyHistoryList.Find(c => c.CopyRootID == source.RootID);
		}


		public static int GetGamerCopyDailyQuickAFKCost(int times)
		{
			// Cost is 100 plus 50 per time; for example, 3 times costs 250.
			return times * 50 + 100;
		}
	}
}
