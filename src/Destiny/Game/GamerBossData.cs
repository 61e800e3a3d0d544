/*
 * Groups the single, activity and guild boss records under protobuf tags 1 to 3, while the raid
 * boss activity, score ladder value and current raid boss list stay out of the contract.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class GamerBossData
	{
		[ProtoMember(1)]
		public GamerSingleBossData SingleBossData = new GamerSingleBossData();

		[ProtoMember(2)]
		public GamerActivityBossData ActivityBossData = new GamerActivityBossData();

		[ProtoMember(3)]
		public GamerGuildBossData GuildBossData = new GamerGuildBossData();

		public RaidBossActivity ActivityRadiBoss;

		public int RaidBossScoreLadder;

		public List<RaidBossDisplay> ListCurrentRaidBoss = new List<RaidBossDisplay>();

		public void DailyRenew()
		{
		}
	}
}
