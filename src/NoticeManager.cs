using System.Collections.Generic;
using Destiny.Game;

/// <summary>
/// 公告管理: the game notices the server listed last.
/// </summary>
public static class NoticeManager
{
    private static List<GameNotice> noticeList = new List<GameNotice>();

    /// <summary>
    /// Replaces every notice; a null list leaves none.
    /// </summary>
    public static void RenewAllNotice(List<GameNotice> list)
    {
        noticeList = list ?? new List<GameNotice>();
    }

    public static void ClearAllNotice()
    {
        noticeList.Clear();
    }
}
