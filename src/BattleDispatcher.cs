using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class BattleDispatcher
{
	public static void BattleRoundEnter(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
