using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class HeroDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged. Nothing in this class reads the message
	/// or updates hero data.
	/// </summary>
	public static void GamerAddFashion(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Adding, removing and renewing fashion each pass their message on as it is; nothing here
	/// updates LocalGamer.
	/// </summary>
	public static void GamerFashionRemove(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerFashionRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroDetailQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroUpgradeStar(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroBagBuy(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroUpgradeAbilityList(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroAwaken(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroRemove(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroRemoveList(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroLocked(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroBreakThrough(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroMasterRecordRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroAdd(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroGainExp(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroFightingChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroAbilityUpgrade(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroEquipUpgrade(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroAbilityChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroAutoEatExpItem(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroEquipEnchant(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroEquipEnchantChoose(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroLearnAbility(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// This is separate from GamerFashionRenew; both forward without change.
	/// </summary>
	public static void HeroFashionRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroIgnoreNoticeRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroEquipRemould(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
