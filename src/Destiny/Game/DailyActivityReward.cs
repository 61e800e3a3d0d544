/*
 * Protobuf pair of a reward ID and its experience amount.
 */
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class DailyActivityReward
	{
		[ProtoMember(1)]
		public int RewardID { get; set; }

		[ProtoMember(2)]
		public int RewardExp { get; set; }
	}
}
