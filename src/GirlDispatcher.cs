/*
 * Keeps the cached gamer's current girl, girl set count and girl list in step with server replies,
 * notifying listeners after each update.
 */
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;

public static class GirlDispatcher
{
	public static void GirlQuery(Message msg)
	{
		List<int> girlList = SerializationHelper.Deserialize<List<int>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		int girl = CollectionHelper.Get<int>(msg.Int, 0);
		LocalCache.Gamer.ExtraData.Girl = girl;
		LocalCache.Gamer.ExtraData.GirlList = girlList;
		MessageHelper.NotifyAll(msg);
	}

	public static void GirlSet(Message msg)
	{
		int girl = CollectionHelper.Get<int>(msg.Int, 0);
		int girlSetTimes = CollectionHelper.Get<int>(msg.Int, 1);
		LocalCache.Gamer.ExtraData.Girl = girl;
		LocalCache.Gamer.ExtraData.GirlSetTimes = girlSetTimes;
		MessageHelper.NotifyAll(msg);
	}

	public static void GirlAdd(Message msg)
	{
		int girl = CollectionHelper.Get<int>(msg.Int, 0);
		// The girl is added only when it is not already listed, so a repeated message leaves a
		// single entry.
		if (LocalCache.Gamer.ExtraData.GirlList.IndexOf(girl) == -1)
		{
			LocalCache.Gamer.ExtraData.GirlList.Add(girl);
		}
		MessageHelper.NotifyAll(msg);
	}
}
