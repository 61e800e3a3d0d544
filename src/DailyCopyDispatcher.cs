/*
 * Applies server messages about daily copies to the player's cached PvE data, then passes the
 * query, renew and reset messages on through MessageHelper.NotifyAll. A query replaces the whole
 * history list. Renew and reset update, in place, the cached entry whose CopyRootID matches the
 * received history, so they need the list to be set already. Enter does nothing.
 */
using Destiny.Framework;
using Destiny.Game;
using System.Collections.Generic;

public static class DailyCopyDispatcher
{
    public static void DailyCopyQuery(Message msg)
    {
        var daillycopyList = SerializationHelper.Deserialize<List<DailyCopyHistory>>(Destiny.Framework.CollectionHelper.Get(msg.Obj, 0));
        LocalCache.Gamer.PvEData.DailyCopyHistoryList = daillycopyList;
        MessageHelper.NotifyAll(msg);
    }

    public static void DailyCopyEnter(Message msg)
    {

    }

    public static void DailyCopyHistoryRenew(Message msg)
    {
        var daillyhistory = SerializationHelper.Deserialize<DailyCopyHistory>(Destiny.Framework.CollectionHelper.Get(msg.Obj, 0));
        var copyRootID = Destiny.Framework.CollectionHelper.Get(msg.Int, 0);
        var daillycopyHis = LocalCache.Gamer.PvEData.DailyCopyHistoryList.Find(h => h.CopyRootID == daillyhistory.CopyRootID);
        // When no cached entry matches, the cache stays unchanged but listeners are still
        // notified.
        if (daillycopyHis != null)
        {
            daillycopyHis.CompleteLevel = daillyhistory.CompleteLevel;
            daillycopyHis.DailyCopyBuyTimes = daillyhistory.DailyCopyBuyTimes;
            daillycopyHis.DailyCopyTimes = daillyhistory.DailyCopyTimes;
        }

        MessageHelper.NotifyAll(msg);
    }

    public static void DailyCopyReset(Message msg)
    {
        var daillyhistory = SerializationHelper.Deserialize<DailyCopyHistory>(Destiny.Framework.CollectionHelper.Get(msg.Obj, 0));
        var daillycopyHis = LocalCache.Gamer.PvEData.DailyCopyHistoryList.Find(h => h.CopyRootID == daillyhistory.CopyRootID);
        if (daillycopyHis != null)
        {
            // Reset copies only the buy count; completed level and copy count keep their cached
            // values.
            daillycopyHis.DailyCopyBuyTimes = daillyhistory.DailyCopyBuyTimes;
        }

        MessageHelper.NotifyAll(msg);
    }
}
