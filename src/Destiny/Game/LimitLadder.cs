/*
 * Protobuf types for time-limited ladders: the ladder definition with its conditions, a record of
 * when a tag's ranking must be and was calculated, and the local gamer's entry. LimitLadderData is
 * plain and unserialized; it pairs a tag with an ILadder in memory. LimitLadderGamerData's derived
 * values fall back to live LocalCache figures until a positive Rank is assigned.
 */
using ProtoBuf;
using Destiny.Framework;
using System;
using System.Collections.Generic;

namespace Destiny.Game
{
	[ProtoContract]
	public class LimitLadder
	{
		[ProtoMember(1)]
		public string Tag;
		[ProtoMember(2)]
		public LimitLadderType Type;
		[ProtoMember(3)]
		public string Value;
		[ProtoMember(4)]
		public List<LimitLadderCondition> ConditionList = new List<LimitLadderCondition> ();
		[ProtoMember(5)]
		public DateTime EndTime;
	}

	[ProtoContract]
	public class LimitLadderCondition
	{
		[ProtoMember(1)]
		public LimitLadderConditionType ConditionType;
		[ProtoMember(2)]
		public string Value;
	}

	public class LimitLadderData
	{
		public LadderType Type;
		public string Tag;
		public ILadder Ladder;
	}

	[ProtoContract]
	public class LimitLadderCalculateData
	{
		[ProtoMember(1)]
		public LimitLadderType LimitLadderType;
		[ProtoMember(2)]
		public string Tag;
		[ProtoMember(3)]
		public DateTime RequireCalculateDate;
		[ProtoMember(4)]
		public DateTime CalculateDate;
		[ProtoMember(5)]
		public LadderType LadderType;
		[ProtoMember(6)]
		public int ActivityID;
		/// <summary>
		/// Looked up by ActivityID on each access rather than stored.
		/// </summary>
		public SpecialActivitySource Data{get{ return SourceCache<SpecialActivitySource>.GetSource(ActivityID);}}
	}

	[ProtoContract]
	public class LimitLadderGamerData
	{
		[ProtoMember(1)]
		public LimitLadderType LimitLadderType;
		[ProtoMember(2)]
		public string Tag;
		[ProtoMember(3)]
		public long CompareValue;
		[ProtoMember(4)]
		public DateTime LastRenewTime;
		[ProtoMember(5)]
		public int SourceID;

		/// <summary>
		/// Always the local gamer's current name; nothing about this value is serialized.
		/// </summary>
		public string GamerName{ get{ return LocalCache.Gamer.GamerName; } }
		/// <summary>
		/// With Rank 0 or below, it reports the gamer's live Fighting. Otherwise it reports
		/// CompareValue cast to int, which is truncated if the long exceeds the int range.
		/// </summary>
		public int Fighting{ get{ if (Rank <= 0)
					return LocalCache.Gamer.Fighting;
				return (int)CompareValue;
			} 
		}
		public int Level{ get{ if (Rank <= 0)
					return LocalCache.Gamer.Level;
				return (int)CompareValue;	
			} 	
		}
		public int CollectNum{ get{ return (int)CompareValue; } }
		/// <summary>
		/// Not a ProtoMember, so it is 0 after deserialization, and Fighting and Level return live
		/// values until code sets it.
		/// </summary>
		public int Rank;

	}
}
