/*
 * Tracks the gamer's daily activity as an IProgressUser: its ID, progress, reward list and whether
 * the final reward was taken. Data resolves the activity definition from SourceCache by
 * DailyActivityID.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class GamerDailyActivityData : IProgressUser<DailyActivityProgress>
	{
		public GamerDailyActivityData()
		{
			ProgressList = new List<DailyActivityProgress>();
			ProgressTrackList = new List<ProgressTrack>();
		}

		[ProtoMember(1)]
		public int DailyActivityID { get; set; }

		[ProtoMember(2)]
		public List<DailyActivityProgress> ProgressList { get; set; }

		public ProgressType ProgressType
		{
			get
			{
				return ProgressType.DailyActivity;
			}
		}

		public List<ProgressTrack> ProgressTrackList { get; set; }

		[ProtoMember(3)]
		public List<DailyActivityReward> RewardList = new List<DailyActivityReward>();

		[ProtoMember(4)]
		public bool HasRewardedFinal;

		public bool HasData;

		public DateTime NextRequireTime = DateTime.MinValue;

		/// <summary>
		/// True while HasData is false, and afterwards once NextRequireTime is at or before
		/// TimeHelper.Now; because NextRequireTime starts at MinValue, it stays true until that
		/// time is moved forward.
		/// </summary>
		public bool NeedRequire
		{
			get
			{
				return !this.HasData || this.NextRequireTime <= TimeHelper.Now;
			}
		}

		public DailyActivitySource Data
		{
			get
			{
				return SourceCache<DailyActivitySource>.GetSource(this.DailyActivityID);
			}
		}
	}
}
