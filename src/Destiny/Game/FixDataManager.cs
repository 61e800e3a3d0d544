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
