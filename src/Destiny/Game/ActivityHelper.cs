/*
 * Parses GlobalVar.SignTime into a list of minute spans the first time it is asked for and keeps
 * that list for all later calls. It also finds an RMBBuyRMBHistory entry by unique ID in the local
 * gamer's special activity data.
 */
using System.Collections.Generic;
using System;
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
    public static class ActivityHelper
    {
        static List<TimeDurationSpan> _signTime;
        public static List<TimeDurationSpan> GetLimitRewardTime()
        {
            if (null == _signTime)
            {
                RenewSignTime();
            }
            return _signTime;
        }

        private static void RenewSignTime()
        {
            List<TimeDurationSpan> signTime = new List<TimeDurationSpan>();
            try
            {
                // Entries are split on ";" and each holds a start and an end minute joined by "_".
                // For example, "600_720;1200_1260" yields the spans 600–720 and 1200–1260.
                foreach (var timeStr in GlobalVar.SignTime.SplitTrim(";"))
                {
                    string[] data = timeStr.SplitTrim("_");
                    signTime.Add(new TimeDurationSpan(data.GetInt(0, 0), data.GetInt(1, 0)));
                }
            }
            catch (Exception) { }

            _signTime = signTime;
        }

        public static RMBBuyRMBHistory GetRMBBuyHistory(Guid uniquieID)
        {
            return LocalCache.Gamer.SpecialActivityData.RMBBuyRMBHistoryList.Find(t => t.UniqueID == uniquieID);
        }
    }
}
