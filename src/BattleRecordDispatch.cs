/*
 * Handlers that turn server replies about saved battle records into game events for listeners.
 * Each reads its payload from a fixed slot of the message (Obj for serialized bytes, Bool for
 * flags, Str for text), wraps the result in a GameEvent and passes it to MessageHelper.NotifyAll.
 */
using Destiny;
using Destiny.Framework;
using Destiny.Game;
using System;
using System.Collections.Generic;

public static class BattleRecordDispatch
{
    public static void QueryBattleRecord(Message msg)
    {
        // Obj slot 0 holds a serialized list of record timestamps, and it becomes the event's only
        // argument.
        List<DateTime> recordTimeList = SerializationHelper.Deserialize<List<DateTime>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
        GameEvent arg = new GameEvent();
        arg.addArgs(recordTimeList);
        MessageHelper.NotifyAll(msg, arg, false);
    }

    public static void SaveBattleRecord(Message msg)
    {
        bool saved = CollectionHelper.Get<bool>(msg.Bool, 0);
        GameEvent arg = new GameEvent();
        arg.addArgs(saved);
        MessageHelper.NotifyAll(msg, arg, false);
    }

    public static void LoadBattleRecord(Message msg)
    {
        GameEvent gameEvent = new GameEvent();
        try
        {
            // If reading or deserializing fails, the exception is caught and logged, and no
            // notification is sent.
            BattleReplay battleReplay = SerializationHelper.Deserialize<BattleReplay>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
            gameEvent.addArgs(battleReplay);
            string obj = CollectionHelper.Get<string>(msg.Str, 0);
            gameEvent.addArgs(obj);
            // Listeners get the event, with the replay and then the string as arguments, only when
            // the replay has a non-empty ID and at least one group; otherwise it is dropped
            // without a log.
            if (battleReplay.BattleReplayID != Guid.Empty && battleReplay.BattleInfo.GroupList.Count != 0)
                MessageHelper.NotifyAll(msg, gameEvent, false);
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
        }
    }
}
