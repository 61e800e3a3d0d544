using Destiny.Framework;

/// <summary>
/// Hands each of its server messages on to the listeners of its GameLogType.
/// </summary>
public static class SocialDispatcher
{
	/// <summary>
	/// Every handler here passes its message on unchanged. Friend list handling is left entirely to
	/// the listeners.
	/// </summary>
	public static void SocialFriendListQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendBase(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendAdd(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendAccept(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendDecline(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendRemove(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialGiftSend(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialAdvanceFriendQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendHeroQuery(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendSearch(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// AcceptAll forwards the one message it receives a single time, not one per friend; splitting
	/// it up is left to the listeners.
	/// </summary>
	public static void SocialFriendAcceptAll(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialApplyClear(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendPointSend(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialAcceptFriendPoint(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendPointChestReward(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}

	public static void SocialFriendPointChange(Message msg)
	{
		MessageHelper.NotifyAll(msg);
	}
}
