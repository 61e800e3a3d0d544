using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class SlotMachineDispatcher
{
	public static void SlotMachineDataQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SlotMachineDraw(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SlotMachineRefresh(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
