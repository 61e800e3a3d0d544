using System.Collections.Generic;
using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// 数据修正: builds the client's derived tables from the loaded config tables.
    /// </summary>
    public static class FixDataManager
    {
        /// <summary>
        /// Builds the derived tables again from the config tables just loaded.
        /// </summary>
        public static void FixClientSourceData()
        {
            Clear();
            FixedCopyChapterData();
        }

        /// <summary>
        /// Drops the derived tables, so the next gamer's session builds them again.
        /// </summary>
        public static void Clear()
        {
            LocalCache.DicCopyChapterTable = null;
        }

        /// <summary>
        /// A new day: the gamer's daily counters start again; a new month also starts the month's
        /// sign-in count. The week renews nothing that the client keeps.
        /// </summary>
        public static void DailyRenew(LocalGamer gamer, bool isChangeMonth, bool isChangeWeek)
        {
            gamer.DailyBuyMoneyTimes = 0;
            gamer.PvEData.AFKData.DailyQuickAFKTimes = 0;
            gamer.ArenaData.DailyBuyChallengeTimes = 0;
            gamer.SignData.DailySignRewardTimes = 0;
            if (isChangeMonth)
            {
                gamer.SignData.MonthlySignTimes = 0;
            }
        }

        /// <summary>
        /// Fills LocalCache.DicCopyChapterTable, copy ID to the chapter that lists the copy, when
        /// it is empty. A copy listed by two chapters keeps the first.
        /// </summary>
        public static void FixedCopyChapterData()
        {
            if (LocalCache.DicCopyChapterTable == null)
            {
                LocalCache.DicCopyChapterTable = new Dictionary<int, ChapterSource>();
            }
            if (LocalCache.DicCopyChapterTable.Count > 0)
            {
                return;
            }
            List<ChapterSource> chapterList = SourceCache<ChapterSource>.GetSourceList();
            for (int i = 0; i < chapterList.Count; i++)
            {
                ChapterSource chapter = chapterList[i];
                for (int j = 0; j < chapter.CopyList.Count; j++)
                {
                    int copyID = chapter.CopyList[j].CopyID;
                    if (!LocalCache.DicCopyChapterTable.ContainsKey(copyID))
                    {
                        LocalCache.DicCopyChapterTable.Add(copyID, chapter);
                    }
                }
            }
        }
    }
}
