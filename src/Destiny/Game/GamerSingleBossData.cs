/*
 * Protobuf state for the single-player boss: search cooldown, current boss Guid, energy with its
 * restore time and the total search count.
 */
using System;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class GamerSingleBossData
	{
		[ProtoMember(1)]
		public DateTime NextSearchDate;

		[ProtoMember(2)]
		public Guid CurrentBossUniqueID;

		[ProtoMember(3)]
		public DateTime NextRestoreTime { get; set; }

		[ProtoMember(4)]
		public int Energy { get; set; }

		[ProtoMember(5)]
		public int TotalSearchBossTimes;

		public bool HasBoss
		{
			get
			{
				return this.CurrentBossUniqueID != Guid.Empty && this.CurrentBossUniqueID != null;
			}
		}

		/// <summary>
		/// True once NextSearchDate is at or before TimeHelper.Now, so the default
		/// DateTime.MinValue counts as no cooldown.
		/// </summary>
		public bool HasNoCD
		{
			get
			{
				return this.NextSearchDate <= TimeHelper.Now;
			}
		}
	}
}
