using System.Collections.Generic;
using Destiny.Game;

/// <summary>
/// 基础表格数据字典: the lookups the client keeps over the loaded config tables.
/// </summary>
public static class GlobalDataHelper
{
    /// <summary>
    /// Builds the lookups again from the tables just loaded, so none keeps rows of tables loaded
    /// before: copy ID to chapter (LocalCache.DicCopyChapterTable).
    /// </summary>
    public static void Initialize()
    {
        LocalCache.DicCopyChapterTable = new Dictionary<int, ChapterSource>();
        FixDataManager.FixedCopyChapterData();
    }
}
