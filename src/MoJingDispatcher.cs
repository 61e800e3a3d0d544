using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class MoJingDispatcher
{
	public static void MoJingBagChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MoJingHeroChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MoJingRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MoJingBuyBag(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MoJingForge(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
