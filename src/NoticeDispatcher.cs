using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class NoticeDispatcher
{
	public static void NoticeRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void NoticeQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void NoticeRemove(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
