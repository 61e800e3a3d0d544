/*
 * Protobuf record of a timed bonus: a type and value, tied to a special activity by its Guid.
 */
using System;
using ProtoBuf;
using System.Linq;

namespace Destiny.Game
{
	[ProtoContract]
	public class HotTime
	{
		[ProtoMember(1)]
		public HotTimeType Type;
		[ProtoMember(2)]
		public int Value;
		[ProtoMember(3)]
		public Guid SpecialActivityID;

		public HotTime()
		{
		}

		public HotTime(HotTimeType type, int value)
		{
			Type = type;
			Value = value;
		}


		/// <summary>
		/// Scans the local gamer's SpecialActivityList on every read; if no activity matches
		/// SpecialActivityID, the result is DateTime.MinValue.
		/// </summary>
		public DateTime EndTime
		{
			get
			{
				var special = LocalCache.Gamer.SpecialActivityList.FirstOrDefault (s => s.UniqueID == SpecialActivityID);
				if(special == null)
				{
					return DateTime.MinValue;
				}
				return special.EndTime;
			}
		}

		/// <summary>
		/// Strict on both ends: at exactly StartTime or EndTime it is false, and it is also false
		/// when no matching activity is found.
		/// </summary>
		public bool IsInTime
		{
			get
			{
				var special = LocalCache.Gamer.SpecialActivityList.FirstOrDefault (s => s.UniqueID == SpecialActivityID);
				if(special == null)
				{
					return false;
				}
				return special.StartTime < TimeHelper.Now && special.EndTime > TimeHelper.Now; 
			}
		}
	}

}
