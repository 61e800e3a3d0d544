/*
 * Handles two server messages that carry an adventure guide quest ID as their first integer. Each
 * one updates the gamer's cached guide data and then rebroadcasts an event with that ID to
 * listeners.
 */
using Destiny.Framework;
using Destiny.Game;

public class AdventureGuideDispatcher
{
    public static void AdventureGuideHistoryRenew(Message msg)
    {
        int questID = CollectionHelper.Get<int>(msg.Int, 0);
        // The ID is added only when it is not already in the history, so repeated renew messages
        // never duplicate it.
        if (!CollectionHelper.Has<int>(LocalCache.Gamer.AdventureGuideData.HistoryList, qid => qid == questID))
        {
            LocalCache.Gamer.AdventureGuideData.HistoryList.Add(questID);
        }
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(questID);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }

    public static void AdventureGuideQuestFinish(Message msg)
    {
        int questID = CollectionHelper.Get<int>(msg.Int, 0);
        // Drops every cached progress entry that belongs to the finished quest.
        LocalCache.Gamer.AdventureGuideData.ProgressList.RemoveAll(a => a.SourceID == questID);
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(questID);
        MessageHelper.NotifyAll(msg, gameEvent, false);
    }
}
