/*
 * UI model for one group of a special activity, combining the group, its objective, the activity
 * config ID and the running instance's unique ID. The date and state properties find the instance
 * in LocalCache.Gamer.SpecialActivityList and return a sentinel when it is absent. Progress maps
 * the reward state onto the objective's scale.
 */
using System;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class SpecialActivityGroup_UI
    {
        public SpecialActivityGroup Group;
        public Objective Objective;
        public int SpecityActivityID;
        public Guid SpActivityUniqueID;
        public int Status;
        public DateTime ActiveTime;

        public SpecialActivitySource Data
        {
            get
            {
                return SourceCache<SpecialActivitySource>.GetSource(SpecityActivityID);
            }
        }

        public DateTime GetGrowDateTime
        {
            get
            {
                var data = LocalCache.Gamer.SpecialActivityList.Find(a => a.UniqueID == SpActivityUniqueID);
                if (data == null)
                    return DateTime.MinValue;
                DateTime tmpTime = data.StartTime;
                // Param is parsed as a day number counted from 1: with Param "3" the result is
                // StartTime plus 2 days and 1 ms. int.Parse throws on a Param that is not an
                // integer.
                tmpTime = tmpTime.AddDays(int.Parse(Objective.Param) - 1);
                return tmpTime.AddMilliseconds(1);
            }
        }

        public int GetGrowItemState
        {
            get
            {
                var data = LocalCache.Gamer.SpecialActivityList.Find(a => a.UniqueID == SpActivityUniqueID);
                // Returns -1 when the instance is not in the local list; otherwise
                // ActivityUIHelper.IsDay supplies the state.
                if (data == null)
                    return -1;
                return ActivityUIHelper.IsDay(data, Objective.Param);
            }
        }

        public int Progress
        {
            get
            {
                RewardSource reward = Group.RewardID != 0
                                          ? SourceCache<RewardSource>.GetSource(Group.RewardID)
                                          : null;

                // A reward that can be claimed or is already claimed reports MaxStatus. Otherwise
                // the first objective's Status is shown as an absolute value, so -4 shows as 4. A
                // RewardID of 0 or a null reward row gives 0.
                if (reward != null)
                {
                    if (RewardHelper.IsRewardCanGet(reward.RewardID) || RewardHelper.IsRewardGetted(reward.RewardID))
                        return Objective.MaxStatus;
                    else
                        return
                            Math.Abs(
                                ActivityUIHelper.GetSpecialProgress(LocalCache.Gamer.SpecialActivityData, SpActivityUniqueID, Group.Group).ObjectiveList.Get(0).Status);
                }

                return 0;
            }
        }


    }
}
