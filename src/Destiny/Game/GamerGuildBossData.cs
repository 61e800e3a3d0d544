/*
 * Protobuf daily guild boss count and the current boss Guid.
 */
using System;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class GamerGuildBossData
	{
		[ProtoMember(1)]
		public int DailyTimes;

		[ProtoMember(2)]
		public Guid BossUniqueID;
	}
}
