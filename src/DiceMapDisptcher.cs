using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class DiceMapDisptcher
{
	/// <summary>
	/// Like every handler here, this passes the message on untouched. None of them reads its
	/// content or changes gamer state, so all handling lives in the listeners.
	/// </summary>
	public static void DiceMapEnter(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapEnergyQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapGamerDataQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapPositionRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapBattleCDRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapEventRemove(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapClear(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapEventRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapBuffQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Buff and debuff queries and adds each have their own handler, so listeners tell them apart
	/// by GameLogType alone.
	/// </summary>
	public static void DiceMapDeBuffQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapBuffAdd(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapDeBuffAdd(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapQuit(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapGainGameValue(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapAFKDataRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapOpenChest(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapTransportTimesRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapMoveEvent(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DiceMapNothingEvent(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
