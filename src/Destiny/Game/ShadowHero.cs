using System;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class ShadowHero
	{
		[ProtoMember(1)]
		public Guid GamerID;

		[ProtoMember(2)]
		public Hero Hero;

		[ProtoMember(3)]
		public int HireTimes;

		[ProtoMember(4)]
		public string GamerName;

		[ProtoMember(5)]
		public int ExtraRewardRatio;

		/// <summary>
		/// Spelling of the field name is part of the contract members; renaming is safe only in C#,
		/// the tag is 6.
		/// </summary>
		[ProtoMember(6)]
		public bool IsRobet;

		[ProtoMember(7)]
		public DateTime RenewTime;

		[ProtoMember(8)]
		public int GamerLevel;
	}

	[ProtoContract]
	public class ShadowHeroHire
	{
		[ProtoMember(1)]
		public Guid GamerID;

		[ProtoMember(2)]
		public Hero Hero;

		[ProtoMember(3)]
		public string GamerName;

		[ProtoMember(4)]
		public int ID;

		[ProtoMember(5)]
		public int GamerLevel;

		[ProtoMember(6)]
		public string ServerID;

		/// <summary>
		/// Hero is copied through HeroHelper.Clone; the other fields are value or immutable string
		/// copies.
		/// </summary>
		public ShadowHeroHire Clone()
		{
			return new ShadowHeroHire()
			{
				GamerID = this.GamerID,
				GamerName = this.GamerName,
				Hero = HeroHelper.Clone(this.Hero), 
				ID = this.ID,
				GamerLevel = this.GamerLevel,
				ServerID = this.ServerID,
			};
		}
	}
}
