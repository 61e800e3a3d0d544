using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class ArenaDispatcher
{
	/// <summary>
	/// Every handler here passes the message on unchanged, and none of them reads, filters or
	/// alters it. All handling per message lies with the listeners reached by NotifyAll.
	/// </summary>
	public static void ArenaQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaRefreshOpponent(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaChallenge(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaOpponentNoFound(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaChallengeResult(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaSyncSuccess(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaChallengeTimesChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaDailyBuyTimesChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaDefenceChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
