using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class HeadquaterDispatcher
{
	public static void SciamachyEnter(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
