using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class PetDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged and keeps no state. Pet data changes
	/// happen only in listeners.
	/// </summary>
	public static void PetQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetAdd(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetFeed(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetGainExp(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetFightingChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetStoneRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetBagStoneRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetRuneRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetCurrentSuitChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Applying and buying a stone config are forwarded alike; nothing here tells them apart beyond
	/// which handler is called.
	/// </summary>
	public static void PetApplyStoneConfig(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetBuyStoneConfig(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetConfigChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetConfigStoneRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetStoneAutoEquip(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void PetReset(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
