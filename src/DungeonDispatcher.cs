using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class DungeonDispatcher
{
	/// <summary>
	/// Passes the message on untouched. The handlers here keep no state and read nothing from it,
	/// so all handling is left to the listeners.
	/// </summary>
	public static void DungeonQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DungeonHeroRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DungeonFloorRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DungeonBuyFloorShop(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DungeonBuyHistoryShop(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DungeonAutoComplete(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DungeonBattleFinish(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void DungeonEnter(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
