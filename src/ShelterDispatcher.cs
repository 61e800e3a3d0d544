using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class ShelterDispatcher
{
	public static void ShelterActivityQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ShelterHistoryQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ShelterHistoryRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
