/*
 * Deserializes a battle replay from Obj slot 0 and broadcasts it; if that fails the error is
 * logged.
 */
using Destiny;
using Destiny.Framework;
using Destiny.Game;
using System;

public static class BattleVerificationDispatch
{
    public static void Verification(Message msg)
    {
        GameEvent gameEvent = new GameEvent();
        try
        {
            BattleReplay battleReplay = SerializationHelper.Deserialize<BattleReplay>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
            gameEvent.addArgs(battleReplay);
        }
        catch (Exception ex)
        {
            Logger.Log(ex);
        }
        // Sent even after a failure, then with an event that has no arguments.
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }
}
