/*
 * Tracks special activity progress as an IProgressUser, together with triggered activity Guids;
 * shop, loop reward, limit ladder, shelter and purchase histories; the five-day reward state; and
 * the daily charge start date.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class GamerSpecialActivityData : IProgressUser<SpecialActivityProgress>
	{
        /// <summary>
        /// Creates the progress, track, triggered activity, shop, loop reward and limit ladder
        /// lists; RMBBuyRMBHistoryList, ShelterHistoryList and LimitSpecialShopList are not set
        /// here and start null.
        /// </summary>
        public GamerSpecialActivityData()
        {
            ProgressList = new List<SpecialActivityProgress>();
            ProgressTrackList = new List<ProgressTrack>();
            this.TriggeredActivityList = new List<Guid>();  
            this.SpecialShopHistoryList = new List<SpecialShopHistory>();  
            this.LoopRewardHistoryList = new List<LoopRewardHistory>();
            this.LimitLadderDataList = new List<LimitLadderGamerData>();  
        }

		[ProtoMember(1)]
		public List<SpecialActivityProgress> ProgressList { get; set; }

        /// <summary>
        /// Tags are not in declaration order and skip 5, 9, 11 and 12; a new member needs an unused
        /// number so data saved earlier still decodes into the right fields.
        /// </summary>
        [ProtoMember(6)]
        public List<Guid> TriggeredActivityList { get; set; }
		[ProtoMember(7)]
		public List<SpecialShopHistory> SpecialShopHistoryList { get; set; }

		[ProtoMember(10)]
		public List<RMBBuyRMBHistory> RMBBuyRMBHistoryList { get; set; }

		[ProtoMember(13)]
		public List<LimitLadderGamerData> LimitLadderDataList { get; set; }

		[ProtoMember(14)]
		public List<ShelterHistory> ShelterHistoryList { get; set; }

		[ProtoMember(15)]
		public List<LimitSpecialShop> LimitSpecialShopList { get; set; }

		[ProtoMember(16)]
		public int FiveDaysRewardedNumber { get; set; }

		[ProtoMember(2)]
		public bool HasRewardedFiveDays { get; set; }

		[ProtoMember(3)]
		public DateTime FiveDaysActivityStartDate { get; set; }

		[ProtoMember(4)]
		public DateTime DailyChargeRMBStartDate { get; set; }

		[ProtoMember(8)]
		public List<LoopRewardHistory> LoopRewardHistoryList { get; set; }

		public ProgressType ProgressType
		{
			get
			{
				return ProgressType.SpecialActivity;
			}
		}

		/// <summary>
		/// Has no ProtoMember tag, so it is left out of the serialized form.
		/// </summary>
		public List<ProgressTrack> ProgressTrackList { get; set; }
	}
}
