/*
 * Builds a tiered reward table from a list of "#"-separated config strings and carries it as
 * protobuf messages, along with records that pair a gamer name with a reward. The constructor
 * turns each string into one RMBBuyRMBStep, numbered from 1 in list order; RewardDisplay is left
 * for a received payload to fill.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class RMBBuyRMBActivity
	{
		[ProtoMember(1)]
		public Guid UniqueID;

		[ProtoMember(2)]
		public List<RMBBuyRMBStep> StepList = new List<RMBBuyRMBStep>();

		public RMBBuyRMBActivity()
		{

		}

		public RMBBuyRMBActivity(Guid specialActivityID, List<string> varTable)
		{
			this.UniqueID = specialActivityID;
			// For example, the entry "10#50#100#1" at position 0 becomes Step 1 with RewardMin 10,
			// RewardMax 50, RequireValue 100 and RequireVIPCard 1.
			for (int i = 0, count = varTable.Count; i < count; i++)
			{
				string[] arr = varTable[i].SplitTrim("#");
				int rewardMin = arr.GetInt(0);
				int rewardMax = arr.GetInt(1);
				int requireValue = arr.GetInt(2);
				int requireVIPCard = arr.GetInt(3);
				this.StepList.Add(new RMBBuyRMBStep() { Step = i + 1, RequireValue = requireValue, RewardMax = rewardMax, RewardMin = rewardMin, RequireVIPCard = requireVIPCard});
			}
		}
	}

	[ProtoContract]
	public class RMBBuyRMBStep
	{
		[ProtoMember(1)]
		public int Step;

		[ProtoMember(2)]
		public int RequireValue;

		[ProtoMember(3)]
		public int RewardMin;

		/// <summary>
		/// This field has no ProtoMember attribute, so only the parsing constructor sets it, and a
		/// deserialized step holds 0.
		/// </summary>
		public int RewardMax;

		[ProtoMember(5)]
		public int RequireVIPCard;

		[ProtoMember(6)]
		public int RewardDisplay;
	}

	[ProtoContract]
	public class RMBBuyRMBRecord
	{
		[ProtoMember(1)]
		public string GamerName;

		[ProtoMember(2)]
		public int Reward;
	}
}
