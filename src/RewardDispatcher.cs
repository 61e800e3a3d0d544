using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class RewardDispatcher
{
	public static void AddReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RemoveReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void QuestRewardHistory(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void AddRewardHistory(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void GetReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void RewardRemove_UniqueID(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
