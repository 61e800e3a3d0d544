using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class VIPDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged. Nothing here updates VIP data or reads
	/// the charge history.
	/// </summary>
	public static void GamerGainVIPExp(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void OnChargeHistory(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void OnBuyVIPHistory(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void OnMonthVIPBuy(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerVIPMonthCardRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerVIPSavingPotRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerVIPCardBuffRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerBuyOnceRMBGift(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerVIPDataChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
