using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
	/// <summary>
	/// 个人竞技等级修正
	/// </summary>
	[ProtoContract]
	public class RankingMatchModify
	{
		/// <summary>
		/// 开始时间
		/// </summary>
		[ProtoMember(1)]
		public DateTime StartTime;
		/// <summary>
		/// 结束时间
		/// </summary>
		[ProtoMember(2)]
		public DateTime EndTime;
		/// <summary>
		/// 英雄修正设定
		/// </summary>
		[ProtoMember(3)]
		public List<RankingMatchHeroEffect> HeroList = new List<RankingMatchHeroEffect>();
	}

	/// <summary>
	/// 个人竞技修正英雄效果
	/// </summary>
	[ProtoContract]
	public class RankingMatchHeroEffect
	{
		/// <summary>
		/// 英雄ID
		/// </summary>
		[ProtoMember(1)]
		public int HeroID;
		/// <summary>
		/// 修正属性
		/// </summary>
		[ProtoMember(2)]
		public RankingMatchBuffType BuffType;
		/// <summary>
		/// 修正比例
		/// </summary>
		[ProtoMember(3)]
		public double Ratio;
	}
}
