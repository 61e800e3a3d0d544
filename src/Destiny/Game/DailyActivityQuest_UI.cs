/*
 * Wraps one DailyActivityProgress for the UI and derives its config entries on demand. Group and
 * Objective search Progress.Data for the entry whose Group matches Progress.Group, RewardData
 * resolves Group.RewardID through SourceCache, and IsComplete asks QuestUIHelper for the status.
 * Nothing is cached, so every read repeats the lookups and reflects whatever Progress currently
 * holds.
 */
using System;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class DailyActivityQuest_UI
    {
        public DailyActivityQuest_UI(DailyActivityProgress argProgress)
        {
            Progress = argProgress;
        }

        /// <summary>
        /// 日常任务进度数据
        /// </summary>
        public DailyActivityProgress Progress;

        /// <summary>
        /// 日常任务子项定义
        /// </summary>
        public DailyActivityGroup Group
        {
            get
            {
                // A null Progress yields null instead of throwing, but Progress.Data is read
                // without a check, so a non-null Progress needs Data set.
                if (Progress != null)
                    return Progress.Data.GroupList.Find(t => t.Group == Progress.Group);
                return null;
            }
        }

        /// <summary>
        /// 日常任务子项目标
        /// </summary>
        public Objective Objective
        {
            get
            {
                if (Progress != null)
                    return Progress.Data.ObjectiveList.Find(t => t.Group == Progress.Group);
                return null;
            }
        }

        /// <summary>
        /// 日常任务领取奖励档
        /// </summary>

        public RewardSource RewardData
        {
            get
            {
                // Group is evaluated twice here, once for the null check and once for RewardID, so
                // each read searches the group list two times.
                if (Group == null)
                    return null;
                return SourceCache<RewardSource>.GetSource(Group.RewardID);
            }
        }

        /// <summary>
        /// 任务是否可以提交
        /// </summary>
        public bool IsComplete
        {
            get
            {
                // True when every objective is reached but the task is not yet handed in.
                return QuestUIHelper.GetDailyActivityStatus(this) == QuestHelper.QuestStatus.CanSubmit;
            }
        }
    }
}
