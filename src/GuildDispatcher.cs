using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class GuildDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged and keeps no state. Any guild data update
	/// has to happen in a listener.
	/// </summary>
	public static void GuildCreate(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildJoinRequest(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildGamerQuit(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildDisplayListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerGuildDataUpdate(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildApprovalJoin(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildApplyListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildApplyRemove(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildDataChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildDissolve(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildKick(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildTitleChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildIconChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildLeaderTransfer(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildRefuseMyApply(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildGive(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildGamerList(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildGamerDisplayQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildEventQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildGamerDonate(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// The underscored handlers are separate from any similar unprefixed ones. Each one forwards
	/// only the message passed to it.
	/// </summary>
	public static void Guild_GainExp(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildWant(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void Guild_MemberLeave(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void Guild_MemberTitleChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// This is kept apart from GuildWant. Both forward whatever message they get, unchanged.
	/// </summary>
	public static void Guild_Want(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void Guild_MemberAdd(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void Guild_BossRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildPointAutoRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildMessageRefresh(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildReplayShare(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildGamerDonationRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Learn and relearn are forwarded alike; any difference between them is left to the listeners.
	/// </summary>
	public static void GuildTechLearn(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildTechRelearn(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
