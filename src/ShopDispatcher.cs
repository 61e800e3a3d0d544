using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class ShopDispatcher
{
	public static void ShopQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ShopBuyItem(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ShopRefresh(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ShopGetAllBuyReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ShopBuyHistoryRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
