/*
 * Protobuf messages for a timed special activity, with its raw config strings, player rankings and
 * ranking reward brackets. Status is stored, and RenewStatus moves it forward from the current
 * time, while IsExpired and IsOpened are worked out fresh from StartTime and EndTime.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
	public class SpecialActivity
	{
		/// <summary>
		/// Starting the lists empty means that a payload which leaves them out still gives non-null
		/// lists.
		/// </summary>
		public SpecialActivity()
		{
			VarTable = new List<string>();
			RankingList = new List<SpecialActivityRanking>();
			RankingRewardList = new List<RankingReward>();
		}

		[ProtoMember(1)]
		public Guid UniqueID { get; set; }

		[ProtoMember(2)]
		public int SpecialActivityID { get; set; }

		[ProtoMember(3)]
		public ActivityStatus Status { get; set; }

		[ProtoMember(4)]
		public DateTime StartTime { get; set; }

		[ProtoMember(5)]
		public DateTime EndTime { get; set; }

		[ProtoMember(6)]
		public DateTime NextRenewTime { get; set; }

		[ProtoMember(7)]
		public int Priority { get; set; }

		[ProtoMember(8)]
		public List<string> VarTable { get; set; }

        [ProtoMember(9)]
        public DateTime RemoveTime { get; set; }

        [ProtoMember(10)]
        public bool EnableGetReward { get; set; }

        [ProtoMember(11)]
        public List<SpecialActivityRanking> RankingList { get; set; }

        [ProtoMember(12)]
        public List<RankingReward> RankingRewardList { get; set; }

        [ProtoMember(13)]
        public string Icon { get; set; }

        private SpecialActivitySource _activity;
		public SpecialActivitySource Data
		{ 
			get 
			{
                // Looks the config up again on every read while the ID is positive; otherwise it
                // returns the last value fetched, which is null if none was ever fetched.
                if (this.SpecialActivityID > 0)
                {
                    this._activity = SourceCache<SpecialActivitySource>.GetSource(this.SpecialActivityID);
                }
				return this._activity;
			}
		} 

		public ActivityStatus RenewStatus()
		{
			// Only Waiting or Open move to Ongoing. The EndTime check below runs for every status,
			// so a Waiting activity read after EndTime goes straight to Closed.
			if (this.Status == ActivityStatus.Waiting || this.Status == ActivityStatus.Open)
			{
				if (TimeHelper.Now >= this.StartTime)
				{
					this.Status = ActivityStatus.Ongoing;
				}
			}

			if (TimeHelper.Now >= this.EndTime)
			{
				this.Status = ActivityStatus.Closed;
			}

			return this.Status;
		}

		public bool IsExpired
		{
			get
			{
                // Uses <=, which matches RenewStatus closing the activity from EndTime onward.
                return this.EndTime <= TimeHelper.Now;
			}
		}

		public bool IsOpened
		{
			get
			{
				// Uses the half-open window StartTime <= now < EndTime and ignores the stored
				// Status.
				return TimeHelper.Now >= StartTime && TimeHelper.Now < EndTime;
			}
		}
	}

	[ProtoContract]
	public class SpecialActivityRanking
	{
		[ProtoMember(1)]
		public int Group { get; set; }

		[ProtoMember(2)]
		public Guid UniqueID { get; set; }

		[ProtoMember(3)]
		public string Name { get; set; }

		[ProtoMember(4)]
		public int CompareValue { get; set; }

        [ProtoMember(5)]
        public String GuildName { get; set; }
    }

	[ProtoContract]
	public class RankingReward
	{
		[ProtoMember(1)]
		public int Group { get; set; }

		[ProtoMember(2)]
		public int MinRanking { get; set; }

		[ProtoMember(3)]
		public int MaxRanking { get; set; }

		[ProtoMember(4)]
		public Reward reward { get; set; }
	}
}
