using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class LotteryDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged. Nothing here reads draw or exchange
	/// results from it.
	/// </summary>
	public static void LotteryQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LotteryDraw(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LotteryExchange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LotteryBigScoreRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LotteryLoopExchange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GachaQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GachaDraw(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GachaRefresh(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
