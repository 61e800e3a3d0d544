using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class TreasureDispatcher
{
	public static void TreasuremapListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void TreasuremapQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void TreasuremapBuyQueue(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void TreasuremapReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
