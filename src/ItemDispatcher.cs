using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class ItemDispatcher
{
	public static void ItemUse(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ItemForge(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ItemUseGain(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ItemBagNumberBuy(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ItemBagExtraChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ItemBagExtraAllChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ItemUseCDChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
