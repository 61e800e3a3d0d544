/*
 * Handlers for copy-related server replies. They deserialize history, battle info and AFK reward
 * data from fixed Obj and Int slots, write it into LocalCache.Gamer.PvEData, and then usually
 * notify listeners. The AFK handlers write fields of PvEData.AFKData, so they rely on that object
 * already being set, as CopyHistoryQuery does. AFKItemCount is shared state: it is set from a list
 * length, replaced by server counts, and reset to zero when item rewards are collected.
 */
using Destiny;
using Destiny.Framework;
using Destiny.Game;
using System.Collections.Generic;

public static class CopyDispatcher
{
    public static void CopyHistoryQuery(Message msg)
    {
        List<CopyHistory> list = SerializationHelper.Deserialize<List<CopyHistory>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
        CopyAFKData afkData = SerializationHelper.Deserialize<CopyAFKData>(CollectionHelper.Get<byte[]>(msg.Obj, 1));
        LocalCache.Gamer.PvEData.CopyHistoryList = list;
        LocalCache.Gamer.PvEData.AFKData = afkData;
        // For example, 3 listed items give an AFKItemCount of 3.
        LocalCache.Gamer.PvEData.AFKData.AFKItemCount = afkData.AFKItemList.Count;
        MessageHelper.NotifyAll(msg, null, false);
    }
    public static void CopyEnter(Message msg)
    {
        byte[] srcData = CollectionHelper.Get<byte[]>(msg.Obj, 0);
        // When GlobalVar.EnableEncrypt is set, the bytes are AES-decrypted with the key and IV
        // held in LocalCache before deserializing. Otherwise they are used as received.
        BattleInfo battleInfo = SerializationHelper.Deserialize<BattleInfo>(GlobalVar.EnableEncrypt ? EncryptHelper.AESDecrypt(srcData, LocalCache.EncryptKey, LocalCache.EncryptIV) : srcData);
        GameEvent arg = new GameEvent();
        arg.addArgs(battleInfo);
        MessageHelper.NotifyAll(msg, arg, false);
        // This is set after listeners have run, so handlers reacting to this event still see the
        // previous battle ID.
        LocalCache.CurrentBattleID = battleInfo.UniqueID;
    }

    public static void CopyRenewHistory(Message msg)
    {
        // This message carries the history in Obj slot 2 and the chapter in Int slot 0. The event
        // carries only the copy ID.
        CopyHistory copy = SerializationHelper.Deserialize<CopyHistory>(CollectionHelper.Get<byte[]>(msg.Obj, 2));
        int chapter = CollectionHelper.Get<int>(msg.Int, 0);
        CopyHelper.RenewHistory(copy);
        LocalCache.Gamer.PvEData.ChapterOrder = chapter;
        GameEvent arg = new GameEvent();
        arg.addArgs(copy.CopyID);
        MessageHelper.NotifyAll(msg, arg, false);
    }

    public static void CopyAFKGetValueReward(Message msg)
    {
        int sign = CollectionHelper.Get<int>(msg.Int, 0);
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(sign);
        // A sign of 1 means value rewards were collected, so the stored value list is cleared. Any
        // other sign means item rewards were collected, so the item count goes to zero. In both
        // cases Int slot 1 gives the new total of collections of that kind, and the event
        // arguments are the sign, then the list.
        if (sign == 1)
        {
            var valueList = SerializationHelper.Deserialize<List<GameValue>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
            int times = CollectionHelper.Get<int>(msg.Int, 1);
            gameEvent.addArgs(valueList);
            LocalCache.Gamer.PvEData.AFKData.TotalGetValueRewardTimes = times;
            LocalCache.Gamer.PvEData.AFKData.AFKValueList.Clear();
        }
        else
        {
            var itemList = SerializationHelper.Deserialize<List<Item>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
            int times = CollectionHelper.Get<int>(msg.Int, 1);
            gameEvent.addArgs(itemList);
            LocalCache.Gamer.PvEData.AFKData.TotalGetItemRewardTimes = times;
            LocalCache.Gamer.PvEData.AFKData.AFKItemCount = 0;
        }
        // Restarting the calculation clock marks the moment rewards were last collected.
        LocalCache.Gamer.PvEData.AFKData.LastCalculateTime = TimeHelper.Now;
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void CopyAFKValueCalculate(Message msg)
    {
        var valueList = SerializationHelper.Deserialize<List<GameValue>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
        int itemCount = CollectionHelper.Get<int>(msg.Int, 0);
        // The server's values and item count replace the local ones and are broadcast in that
        // order.
        LocalCache.Gamer.PvEData.AFKData.AFKValueList = valueList;
        LocalCache.Gamer.PvEData.AFKData.AFKItemCount = itemCount;
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(valueList);
        gameEvent.addArgs(itemCount);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void CopyAFKCopyIDChange(Message msg)
    {
        int afkKeyID = CollectionHelper.Get<int>(msg.Int, 0);
        int afkItemCount = CollectionHelper.Get<int>(msg.Int, 1);
        var valueList = SerializationHelper.Deserialize<List<GameValue>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
        CopyHistory copyHistory = SerializationHelper.Deserialize<CopyHistory>(CollectionHelper.Get<byte[]>(msg.Obj, 1));
        // Switching the AFK copy replaces its ID, values and item count, and refreshes that copy's
        // history. The event arguments are the ID, the values and the count.
        LocalCache.Gamer.PvEData.AFKData.CurrentAFKCopyID = afkKeyID;
        LocalCache.Gamer.PvEData.AFKData.AFKValueList = valueList;
        LocalCache.Gamer.PvEData.AFKData.AFKItemCount = afkItemCount;
        CopyHelper.RenewHistory(copyHistory);
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(afkKeyID);
        gameEvent.addArgs(valueList);
        gameEvent.addArgs(afkItemCount);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void CopyFinalResult(Message msg)
    {
        var lastAFKItemList = SerializationHelper.Deserialize<List<Item>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
        var lastAFKValueList = SerializationHelper.Deserialize<List<GameValue>>(CollectionHelper.Get<byte[]>(msg.Obj, 1));
    }

    public static void CopyAFKQuickComplete(Message msg)
    {
        int quickTimes = CollectionHelper.Get<int>(msg.Int, 0);
        // The daily quick-complete count is overwritten, and the notification carries no
        // arguments.
        LocalCache.Gamer.PvEData.AFKData.DailyQuickAFKTimes = quickTimes;
        MessageHelper.NotifyAll(msg, null, false);
    }
}
