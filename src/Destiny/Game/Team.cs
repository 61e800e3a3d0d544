/*
 * Protobuf messages for a team and its members. The constructors start the lists empty, and a
 * member tells whether it is the local player by comparing its ID with LocalCache.Gamer.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class Team
	{
		public Team()
		{
			this.MemberList = new List<TeamMember>();
		}

		[ProtoMember(1)]
		public Guid TeamID { get; set; }

		[ProtoMember(2)]
		public Guid LeaderID { get; set; }

		[ProtoMember(3)]
		public List<TeamMember> MemberList { get; set; }

		[ProtoMember(4)]
		public DateTime ExpiredTime { get; set; }

		[ProtoMember(5)]
		public TeamType Type { get; set; }

		[ProtoMember(6)]
		public int SourceID { get; set; }

		[ProtoMember(7)]
		public int Difficulty { get; set; }
	}

	[ProtoContract]
	public class TeamMember
	{
		public TeamMember()
		{
			this.HeroIDList = new List<int>();
			this.HeroList = new List<HeroDisplay>();
		}
		[ProtoMember(1)]
		public Guid GamerID { get; set; }

		[ProtoMember(2)]
		public bool HasJoin { get; set; }

		[ProtoMember(3)]
		public int PetID { get; set; }

		[ProtoMember(4)]
		public bool IsReady { get; set; }

		[ProtoMember(5)]
		public List<int> HeroIDList { get; set; }

		[ProtoMember(6)]
		public List<HeroDisplay> HeroList { get; set; }

		[ProtoMember(7)]
		public string Name { get; set; }

		[ProtoMember(8)]
		public int Fighting { get; set; }

		[ProtoMember(9)]
		public int PetLevel { get; set; }

		public bool IsMine
		{
			get
			{
				// Compares text, not Guid values, so the Guid's default ToString form must equal
				// the cached GamerID string exactly, including case and hyphens.
				return this.GamerID.ToString() == LocalCache.Gamer.GamerID;
			}
		}
	}
}
