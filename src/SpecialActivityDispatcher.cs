using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class SpecialActivityDispatcher
{
	public static void SpecialActivityListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialActivityQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialActivityBuyVIPItemListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LoopRewardQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LoopRewardGet(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialActivityDataQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ExtraAFKDropQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
