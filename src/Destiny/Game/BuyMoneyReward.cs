/*
 * Protobuf-serializable record of a money purchase option: amount, ratio and RMBCost, all
 * integers.
 */
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class BuyMoneyReward
	{
		[ProtoMember(1)]
		public int Money;
		[ProtoMember(2)]
		public int Ratio;
		[ProtoMember(3)]
		public int RMBCost;

		public BuyMoneyReward()
		{
		}

		public BuyMoneyReward(int money,int ratio,int rmbCost)
		{
			Money = money;
			Ratio = ratio;
			RMBCost = rmbCost;
		}

	}
}
