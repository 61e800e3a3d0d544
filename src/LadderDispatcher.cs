using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class LadderDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged. Reading the ranking out of it is left to
	/// the listeners.
	/// </summary>
	public static void ChargeLaderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ConsumeLaderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LevelLaderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ChapterOrderLadderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void HeroWikiLaderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void StrengthLaderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GuildLaderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void VoidLaderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void StoneNumberQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// RankingLadderQuery, ArenaQueryRank and the LadderQuery_ handlers forward just as the Lader
	/// ones do; how a name is spelled changes nothing here.
	/// </summary>
	public static void RankingLadderQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void ArenaQueryRank(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LadderQuery_Lottery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LadderMyRankQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LadderQuery_RaidBoss(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LadderQuery_TenStarHero(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LadderQuery_PetLevel(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void LadderQuery_SearchRaidBoss(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
