using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class RaidBossDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged. Nothing here reads the boss or invite
	/// data in it.
	/// </summary>
	public static void RaidBossMyCreateQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossReceiveInvite(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossGlobalInvite(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossInviteMeQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossSimpleDisplayQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossSingleStart(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossEnter(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossBattleFinish(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossActivityQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossActivityBossQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Friend and global invite successes have separate handlers with identical bodies.
	/// </summary>
	public static void RaidBossInviteFriendSuccess(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossInviteGlobalSuccess(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossMyDataQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossOpenSuccess(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossActivityShopQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossShopBuyItem(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossCoinQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// GuildRaidBossOpen is in this class, not GuildDispatcher, and forwards the same way.
	/// </summary>
	public static void GuildRaidBossOpen(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossBattleRewardQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossGuildOpenRequireQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossKillRecordRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossChallengeResultRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossSearch(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RaidBossSingleTimesQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
