using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class VoidTestDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged. Nothing here tracks the floor, coins or
	/// energy.
	/// </summary>
	public static void VoidTestQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestRankQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestGoToNext(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestCoinChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestChestOpen(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestBuffBuy(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestChallenge(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestCurrentRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestEnemyWeak(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// This forwards exactly as VoidTestJump does.
	/// </summary>
	public static void VoidTestFreeJumpFloor(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestJump(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestDailyReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidTestEnergyQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
