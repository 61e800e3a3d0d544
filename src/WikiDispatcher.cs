using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class WikiDispatcher
{
	public static void WikiQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void WikiChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
