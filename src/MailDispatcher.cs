using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class MailDispatcher
{
	public static void MailListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MailRead(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MailGetReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MailListDelete(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MailListAdd(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MailAllReceive(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
