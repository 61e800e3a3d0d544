using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class QuestDispatcher
{
	public static void QuestComplete(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void QuestAccept(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void QuestChapterRenew(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void QuestAchievemtnAutoComplete(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void QuestDataSync(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
