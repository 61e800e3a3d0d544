using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class RMBBuyRMBDispatcher
{
	public static void RMBBuyRMBQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RMBBuyRMBResult(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
