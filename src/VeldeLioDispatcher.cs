using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class VeldeLioDispatcher
{
	/// <summary>
	/// Mobile binding, level investment and special shop messages are all passed on unchanged. None
	/// of these handlers reads or keeps their content.
	/// </summary>
	public static void MobileBindGetVerifySuccess(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void MobileBindSuccess(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LevelInvestmentBought(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LevelInvestmentGetReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialShopQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialShopHistoryRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialShopBuySuccess(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialShopLimitListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialShopLimitTrigger(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SpecialShopLimitDataRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
