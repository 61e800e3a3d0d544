/*
 * Keeps the cached daily activity state in LocalCache.Gamer.DailyActivityData in step with server
 * messages, forwarding most messages through MessageHelper.NotifyAll afterward. DailyActivityQuery
 * replaces the whole object. The other handlers set a flag, swap the reward list or clear one
 * group's objectives on whatever object the last query installed.
 */
using System.Collections.Generic;

using Destiny;
using Destiny.Framework;
using Destiny.Game;

public static class DailyActivityDispatcher
{
    public static void DailyActivityGetFinalReward(Message msg)
    {
        bool gotFinalReward = CollectionHelper.Get(msg.Bool, 0);
        LocalCache.Gamer.DailyActivityData.HasRewardedFinal = gotFinalReward;
        MessageHelper.NotifyAll(msg);
    }

    public static void DailyActivityQuery(Message msg)
    {
        // The received data replaces the cached object outright. It is marked HasData and its
        // NextRequireTime is set five seconds after TimeHelper.Now.
        GamerDailyActivityData data = SerializationHelper.Deserialize<GamerDailyActivityData>(CollectionHelper.Get(msg.Obj, 0));
        data.HasData = true;
        data.NextRequireTime = TimeHelper.Now.AddSeconds(5);
        LocalCache.Gamer.DailyActivityData = data;
        MessageHelper.NotifyAll(msg);
    }

    public static void DailyActivityRewardRenew(Message msg)
    {
        List<DailyActivityReward> rewardList = SerializationHelper.Deserialize<List<DailyActivityReward>>(CollectionHelper.Get(msg.Obj, 0));
        LocalCache.Gamer.DailyActivityData.RewardList = rewardList;
        MessageHelper.NotifyAll(msg);
    }

    public static void DailyActivityDailyBuffRenew(Message msg)
    {
        // Both values are read, but nothing is cached before forwarding.
        int func = CollectionHelper.Get(msg.Int, 0);
        int arg = CollectionHelper.Get(msg.Int, 1);
        MessageHelper.NotifyAll(msg);
    }

    public static void DailyActivityQuestComplete(Message msg)
    {
        int dailyActivityID = CollectionHelper.Get(msg.Int, 0);
        int group = CollectionHelper.Get(msg.Int, 1);
        DailyActivityReward reward = SerializationHelper.Deserialize<DailyActivityReward>(CollectionHelper.Get(msg.Obj, 0));
        // A completion for a different activity ID than the cached one is dropped without
        // forwarding.
        if (LocalCache.Gamer.DailyActivityData.DailyActivityID != dailyActivityID)
        {
            return;
        }
        // Clears the objectives of the first progress in that group, if there is one, and appends
        // the reward only when its RewardID is nonzero.
        DailyActivityProgress progress = LocalCache.Gamer.DailyActivityData.ProgressList.Find(t => t.Group == group);
        progress?.ObjectiveList.Clear();
        if (reward.RewardID != 0)
        {
            LocalCache.Gamer.DailyActivityData.RewardList.Add(reward);
        }
        MessageHelper.NotifyAll(msg);
    }
}
