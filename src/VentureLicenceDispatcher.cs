using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class VentureLicenceDispatcher
{
	public static void VentureLicenceQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerNameQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
