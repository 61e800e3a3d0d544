/*
 * Handles server replies about the local player. Each public static method reads a Message's typed
 * slot lists (Str, Int, Dbl, Bool, Dat, Obj) by fixed index, writes the values into
 * LocalCache.Gamer or other client caches, and then calls MessageHelper.NotifyAll so listeners can
 * react. Where listeners need more than the raw message, a GameEvent is built with its arguments
 * in a set order, and readers must take them in that same order. Create is the only handler here
 * that makes LocalCache.Gamer when it is null; the others dereference it directly and rely on it
 * already existing. Obj slots carry byte arrays that SerializationHelper turns back into typed
 * data.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;

public class GamerDispatcher
{
	/// <summary>
	/// Reuses a cached LocalGamer when there is one, so only the user name, token and gamer name
	/// are overwritten here and any other fields on that instance keep their values.
	/// </summary>
	public static void Create(Message msg)
	{
		if (LocalCache.Gamer == null)
		{
			LocalCache.Gamer = new LocalGamer();
		}
		LocalCache.Gamer.UserName = CollectionHelper.Get<string>(msg.Str, 0);
		LocalCache.Gamer.Token = CollectionHelper.Get<string>(msg.Str, 1);
		LocalCache.Gamer.GamerName = CollectionHelper.Get<string>(msg.Str, 2);
		MessageHelper.NotifyAll(msg);
	}

	public static void RedirectServer(Message msg)
	{
		string server = CollectionHelper.Get<string>(msg.Str, 0);
		// A reply longer than ten characters is logged and dropped without notifying listeners, so
		// no listener ever receives an oversized value.
		if (server.Length > 10)
		{
			Logger.Log("重定向服务器问题：返回字符过多 " + server);
			return;
		}
		GameEvent gameEvent = new GameEvent();
		// The server string is the event's only argument.
		gameEvent.addArgs(server);
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	/// <summary>
	/// Takes the name and ID from Str slots 0 and 1 and assumes LocalCache.Gamer already exists; no
	/// listeners are notified by this handler.
	/// </summary>
	public static void GamerCreated(Message msg)
	{
		LocalCache.Gamer.GamerName = CollectionHelper.Get<string>(msg.Str, 0);
		LocalCache.Gamer.GamerID = CollectionHelper.Get<string>(msg.Str, 1);
		// The SDK calls run in this order after the cache is updated, so ChangeNickName receives
		// the name that was just stored.
		SDK.Instance.EnterServer();
		SDK.Instance.CreateGamer();
		SDK.Instance.ChangeNickName(LocalCache.Gamer.GamerName, true);
	}

	public static void GamerInfoQuery(Message msg)
	{
		// The StopHeartBeat flag is cleared before anything else, so it is reset even if the
		// deserialization below fails.
		LocalCache.StopHeartBeat = false;
		// Each slot list is read with a running index, so the order of these assignments must
		// match the order in which the server packs values; inserting or moving one line shifts
		// every later field.
		int index = 0;
		LocalCache.Gamer.GamerID = CollectionHelper.Get<string>(msg.Str, index++);
		LocalCache.Gamer.GamerName = CollectionHelper.Get<string>(msg.Str, index++);
		LocalCache.Gamer.UniqueCode = CollectionHelper.Get<string>(msg.Str, index++);
		LocalCache.Gamer.Version = CollectionHelper.Get<string>(msg.Str, index++);
		LocalCache.Gamer.UserName = CollectionHelper.Get<string>(msg.Str, index++);
		// The index restarts for the Int list; slot 5 of that list is the server web port, which
		// is stored on LocalCache rather than on the gamer.
		index = 0;
		LocalCache.Gamer.Level = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.Avatar = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.AvatarAura = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.Fighting = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.DailyBuyMoneyTimes = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.ServerWebPort = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.RewardOnlineTime = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.LoginDays = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.ExtraData.ModifyNameTimes = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.ExtraData.NoviceRewardTimes = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.ExtraData.Girl = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.PvEData.AFKData.TotalGetValueRewardTimes = CollectionHelper.Get<int>(msg.Int, index++);
		LocalCache.Gamer.ExtraData.GirlSetTimes = CollectionHelper.Get<int>(msg.Int, index++);

		// Experience arrives as a double and is truncated to long, so 1234.9 becomes 1234.
		LocalCache.Gamer.Exp = (long)CollectionHelper.Get<double>(msg.Dbl, 0);

		LocalCache.Gamer.HasCreated = CollectionHelper.Get<bool>(msg.Bool, 0);
		LocalCache.Gamer.HasNewMail = CollectionHelper.Get<bool>(msg.Bool, 1);
		LocalCache.ServerDateTime = CollectionHelper.Get<DateTime>(msg.Dat, 0);
		LocalCache.Gamer.NextVIPBuyTime = CollectionHelper.Get<DateTime>(msg.Dat, 1);
		LocalCache.Gamer.CreatedTime = CollectionHelper.Get<DateTime>(msg.Dat, 2);
		LocalCache.Gamer.NextChangeNameDate = CollectionHelper.Get<DateTime>(msg.Dat, 3);
		// Records the Unity real-time clock at the moment the server time is received, so the two
		// values are paired.
		LocalCache.ClientStartTime = UnityEngine.Time.realtimeSinceStartup;
		// Offset in seconds between the server clock and the local wall clock: a server time of
		// 12:00:05 against a local 12:00:00 gives 5, and a server that is behind the local clock
		// gives a negative value.
		LocalCache.ClientOffsetTime = (LocalCache.ServerDateTime - DateTime.Now).TotalSeconds;
		// Any exception in this block is only logged. Fields after the failing slot keep their
		// previous values, and the chat clear and notification below still run.
		try
		{
			index = 0;
			LocalCache.Gamer.Passport = SerializationHelper.Deserialize<PassportInfo>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.ValueList = SerializationHelper.Deserialize<List<GameValue>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.ItemData = SerializationHelper.Deserialize<GamerItemData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.PetData = SerializationHelper.Deserialize<GamerPetData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.QuestData = SerializationHelper.Deserialize<GamerQuestData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.FormationList = SerializationHelper.Deserialize<List<Formation>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			// Mail IDs and notices are handed to their own managers instead of being stored on the
			// gamer.
			MailHelper.RenewMailIDList(SerializationHelper.Deserialize<List<Guid>>(CollectionHelper.Get<byte[]>(msg.Obj, index++)));
			NoticeManager.RenewAllNotice(SerializationHelper.Deserialize<List<GameNotice>>(CollectionHelper.Get<byte[]>(msg.Obj, index++)));
			LocalCache.Gamer.RewardList = SerializationHelper.Deserialize<List<Reward>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.RewardHistoryList = SerializationHelper.Deserialize<List<RewardHistory>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.SignData = SerializationHelper.Deserialize<GamerSignData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.HeroData = SerializationHelper.Deserialize<GamerHeroData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.VIPData = SerializationHelper.Deserialize<GamerVIPData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.GuildData = SerializationHelper.Deserialize<GamerGuildData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.OnlineRewardData = SerializationHelper.Deserialize<GamerOnLineRewardData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.AdventureGuideData = SerializationHelper.Deserialize<GamerAdventureGuideData>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.CollectionList = SerializationHelper.Deserialize<List<Collection>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.ListADPicture = SerializationHelper.Deserialize<List<ADPicture>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.GirlList = SerializationHelper.Deserialize<List<int>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.ShopBuyHistoryList = SerializationHelper.Deserialize<List<ShopBuyHistory>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			LocalCache.Gamer.PvEData.CopyHistoryList = SerializationHelper.Deserialize<List<CopyHistory>>(CollectionHelper.Get<byte[]>(msg.Obj, index++));
			// These two assignments depend on QuestData having been set just above.
			LocalCache.Gamer.QuestList = LocalCache.Gamer.QuestData.ProgressList;
			LocalCache.Gamer.QuestHistoryList = LocalCache.Gamer.QuestData.QuestHistory;
			index = 0;
			// Recomputes each hero's attributes with the tech bonus for its BasicRoleID, after all
			// gamer data above has been assigned.
			while (index < LocalCache.Gamer.HeroList.Count)
			{
				Hero hero = LocalCache.Gamer.HeroList[index];
				HeroHelper.RenewAttribute(hero, AttributeHelper.TechAttribute(LocalCache.Gamer, hero.Data.BasicRoleID));
				index++;
			}
		}
		catch (Exception e)
		{
			Logger.Log(e.ToString());
		}
		// The chat cache is emptied on every full gamer refresh, and listeners then get an event
		// with no arguments.
		ChatCache.Instance.Clear();
		GameEvent gameEvent = new GameEvent();
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	public static void GainExp(Message msg)
	{
		// The Int slots hold the new level, the levels gained and num3; the Dbl slots hold the new
		// total exp and num5, both truncated to long.
		int level = CollectionHelper.Get<int>(msg.Int, 0);
		int gainLevel = CollectionHelper.Get<int>(msg.Int, 1);
		int num3 = CollectionHelper.Get<int>(msg.Int, 2);
		long exp = (long)CollectionHelper.Get<double>(msg.Dbl, 0);
		long num5 = (long)CollectionHelper.Get<double>(msg.Dbl, 1);
		LocalCache.Gamer.Level = level;
		LocalCache.Gamer.Exp = exp;
		// Level was just overwritten, so this gives the level before the gain: a new level of 12
		// with 2 gained gives 10.
		int lastLevel = LocalCache.Gamer.Level - gainLevel;
		// Event arguments in order: level, gainLevel, num5, num3, exp, lastLevel.
		GameEvent e = new GameEvent();
		e.addArgs(level);
		e.addArgs(gainLevel);
		e.addArgs(num5);
		e.addArgs(num3);
		e.addArgs(exp);
		e.addArgs(lastLevel);
		MessageHelper.NotifyAll(msg, e);
		// The SDK report and the level ladder update happen only when at least one level was
		// gained, and only after listeners have been notified.
		if (gainLevel > 0)
		{
			SDK.Instance.GamerLevelUp();
			RankHelper.RenewLevelLadder(LocalCache.Gamer);
		}
	}

	/// <summary>
	/// Upserts a formation: it is looked up by type and formation ID, appended when absent, and
	/// otherwise updated in place.
	/// </summary>
	public static void GamerFormationRenew(Message msg)
	{
		Formation formation = SerializationHelper.Deserialize<Formation>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		Formation cachedFormation = FormationHelper.GetFormation(LocalCache.Gamer, formation.Type, formation.FormationID);
		if (cachedFormation == null)
		{
			LocalCache.Gamer.FormationList.Add(formation);
		}
		else
		{
			// Only the hero list, pet and stone are copied onto the cached formation, so its other
			// fields keep their cached values.
			cachedFormation.HeroList = formation.HeroList;
			cachedFormation.PetID = formation.PetID;
			cachedFormation.StoneID = formation.StoneID;
		}
		GameEvent e = new GameEvent();
		// Listeners get the formation type as an int.
		e.addArgs((int)formation.Type);
		MessageHelper.NotifyAll(msg, e);
	}

	public static void GamerFightingChange(Message msg)
	{
		int newFighting = CollectionHelper.Get<int>(msg.Int, 0);
		bool flag = CollectionHelper.Get<bool>(msg.Bool, 0);
		int lastFighting = LocalCache.Gamer.Fighting;
		LocalCache.Gamer.Fighting = newFighting;
		GameEvent gameEvent = new GameEvent();
		// Arguments are the change, the previous value and the flag: going from 1000 to 1200 sends
		// 200 and 1000, and a drop gives a negative change.
		gameEvent.addArgs(newFighting - lastFighting);
		gameEvent.addArgs(lastFighting);
		gameEvent.addArgs(flag);
		// The fighting ladder is renewed from the updated gamer before listeners are notified.
		RankHelper.RenewFightingLadder(LocalCache.Gamer);
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	public static void GamerAddAvatar(Message msg)
	{
		int avatar = CollectionHelper.Get<int>(msg.Int, 0);
		// Appends without checking for duplicates.
		LocalCache.Gamer.AvatarList.Add(avatar);
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerAddAura(Message msg)
	{
		int aura = CollectionHelper.Get<int>(msg.Int, 0);
		// Appends to the aura list without checking for duplicates, just as GamerAddAvatar does
		// for avatars.
		LocalCache.Gamer.AvatarAuraList.Add(aura);
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Refreshes the server time and the client clock offset the same way GamerInfoQuery does,
	/// without touching any other gamer data.
	/// </summary>
	public static void OnQueryServerTime(Message msg)
	{
		LocalCache.ServerDateTime = CollectionHelper.Get<DateTime>(msg.Dat, 0);
		LocalCache.ClientStartTime = UnityEngine.Time.realtimeSinceStartup;
		LocalCache.ClientOffsetTime = (LocalCache.ServerDateTime - DateTime.Now).TotalSeconds;
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerChangeName(Message msg)
	{
		LocalCache.Gamer.GamerName = CollectionHelper.Get<string>(msg.Str, 0);
		LocalCache.Gamer.ExtraData.ModifyNameTimes = CollectionHelper.Get<int>(msg.Int, 0);
		LocalCache.Gamer.HasCreated = CollectionHelper.Get<bool>(msg.Bool, 0);
		LocalCache.Gamer.NextChangeNameDate = CollectionHelper.Get<DateTime>(msg.Dat, 0);
		// The name, rename count, created flag and next rename date are stored first; then a
		// translated success message is shown and listeners are notified, and only after that is
		// the new name passed to the SDK with false.
		UIManager.ShowTransMessage("Msg_EditSuccess");
		MessageHelper.NotifyAll(msg);
		SDK.Instance.ChangeNickName(LocalCache.Gamer.GamerName, false);
	}

	public static void GamerSimpleDisplayQuery(Message msg)
	{
		List<GamerSimpleDisplay> list = SerializationHelper.Deserialize<List<GamerSimpleDisplay>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		// A null list returns early, so neither chat cache is refreshed and no listener is
		// notified.
		if (list == null)
		{
			return;
		}
		int count = list.Count;
		// Each display goes into both the chat and team chat caches, and each cache is renewed
		// once after the loop rather than per entry.
		for (int i = 0; i < count; i++)
		{
			ChatCache.Instance.AddGamerDisplay(CollectionHelper.Get(list, i));
			TeamChatCache.Instance.AddGamerDisplay(CollectionHelper.Get(list, i));
		}
		ChatCache.Instance.RenewGamerDisplay();
		TeamChatCache.Instance.RenewGamerDisplay();
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Builds a licence display from Str slots 0 and 1 and Obj slots 0 and 1, and caches it in
	/// ChatCache keyed by gamer ID.
	/// </summary>
	public static void GamerLicenceDisplayQuery(Message msg)
	{
		string gamerID = CollectionHelper.Get<string>(msg.Str, 0);
		string slogan = CollectionHelper.Get<string>(msg.Str, 1);
		SocialGamer socialGamer = SerializationHelper.Deserialize<SocialGamer>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		List<HeroDisplay> listHeroDisplay = SerializationHelper.Deserialize<List<HeroDisplay>>(CollectionHelper.Get<byte[]>(msg.Obj, 1));
		GamerLicenceDisplay gamerLicenceDisplay = new GamerLicenceDisplay();
		gamerLicenceDisplay.GamerID = gamerID;
		gamerLicenceDisplay.Slogan = slogan;
		gamerLicenceDisplay.SocialGamer = socialGamer;
		gamerLicenceDisplay.ListHeroDisplay = listHeroDisplay;
		ChatCache.Instance.AddGamerLicenece(gamerID, gamerLicenceDisplay);
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerGainReward(Message msg)
	{
		// Int slot 0 is cast to DepositType and passed to listeners unchanged.
		DepositType dt = (DepositType)CollectionHelper.Get<int>(msg.Int, 0);
		List<Item> itemList = SerializationHelper.Deserialize<List<Item>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		List<GameValue> valueList = SerializationHelper.Deserialize<List<GameValue>>(CollectionHelper.Get<byte[]>(msg.Obj, 1));
		List<MoJing> moJingList = SerializationHelper.Deserialize<List<MoJing>>(CollectionHelper.Get<byte[]>(msg.Obj, 2));
		int count = itemList.Count;
		List<Item> rewardItems = new List<Item>();
		Item item = null;
		for (int i = 0; i < count; i++)
		{
			item = CollectionHelper.Get(itemList, i);
			// Items that are null or lack Data are skipped.
			if (item != null && item.Data != null)
			{
				// Hero rewards with a count above one are split into single units, so a hero with
				// Number 3 becomes three Items of 1; every other item goes through
				// ItemHelper.AddItem.
				if (item.Data.Type == ItemType.Hero && item.Number > 1)
				{
					for (int j = 0; j < item.Number; j++)
					{
						rewardItems.Add(new Item(item.ItemID, 1));
					}
				}
				else
				{
					ItemHelper.AddItem(rewardItems, item);
				}
			}
		}
		// Arguments in order: the processed items, the values, the deposit type and the MoJing
		// list; the values and MoJing lists are passed on as deserialized.
		GameEvent gameEvent = new GameEvent();
		gameEvent.addArgs(rewardItems);
		gameEvent.addArgs(valueList);
		gameEvent.addArgs(dt);
		gameEvent.addArgs(moJingList);
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	/// <summary>
	/// Replaces the cached online reward data wholesale and updates the online time; the items,
	/// values and num2 go only to listeners.
	/// </summary>
	public static void GamerOnlineRewardGet(Message msg)
	{
		GamerOnLineRewardData onlineRewardData = SerializationHelper.Deserialize<GamerOnLineRewardData>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		List<Item> itemList = SerializationHelper.Deserialize<List<Item>>(CollectionHelper.Get<byte[]>(msg.Obj, 1));
		List<GameValue> valueList = SerializationHelper.Deserialize<List<GameValue>>(CollectionHelper.Get<byte[]>(msg.Obj, 2));
		int rewardOnlineTime = CollectionHelper.Get<int>(msg.Int, 0);
		int num2 = CollectionHelper.Get<int>(msg.Int, 1);
		LocalCache.Gamer.OnlineRewardData = onlineRewardData;
		LocalCache.Gamer.RewardOnlineTime = rewardOnlineTime;
		GameEvent gameEvent = new GameEvent();
		gameEvent.addArgs(itemList);
		gameEvent.addArgs(valueList);
		gameEvent.addArgs(num2);
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	/// <summary>
	/// Stores the new daily buy count; the event carries num2 first, then that count.
	/// </summary>
	public static void GamerBuyMoney(Message msg)
	{
		int dailyBuyMoneyTimes = CollectionHelper.Get<int>(msg.Int, 0);
		int num2 = CollectionHelper.Get<int>(msg.Int, 1);
		LocalCache.Gamer.DailyBuyMoneyTimes = dailyBuyMoneyTimes;
		GameEvent gameEvent = new GameEvent();
		gameEvent.addArgs(num2);
		gameEvent.addArgs(dailyBuyMoneyTimes);
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	/// <summary>
	/// Performs the same updates and calls, in the same order, as GamerChangeName.
	/// </summary>
	public static void ChangeNameReturn(Message msg)
	{
		LocalCache.Gamer.GamerName = CollectionHelper.Get<string>(msg.Str, 0);
		LocalCache.Gamer.ExtraData.ModifyNameTimes = CollectionHelper.Get<int>(msg.Int, 0);
		LocalCache.Gamer.HasCreated = CollectionHelper.Get<bool>(msg.Bool, 0);
		LocalCache.Gamer.NextChangeNameDate = CollectionHelper.Get<DateTime>(msg.Dat, 0);
		UIManager.ShowTransMessage("Msg_EditSuccess");
		MessageHelper.NotifyAll(msg);
		SDK.Instance.ChangeNickName(LocalCache.Gamer.GamerName, false);
	}

	/// <summary>
	/// Sets the current avatar from Int slot 0; the aura handler below does the same for
	/// AvatarAura.
	/// </summary>
	public static void ChangeAvtarReturn(Message msg)
	{
		LocalCache.Gamer.Avatar = CollectionHelper.Get<int>(msg.Int, 0);
		MessageHelper.NotifyAll(msg);
	}

	public static void ChangeAvtarAuraReturn(Message msg)
	{
		LocalCache.Gamer.AvatarAura = CollectionHelper.Get<int>(msg.Int, 0);
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Replaces the cached daily sign reward list with the server's list.
	/// </summary>
	public static void GamerSignQuery(Message msg)
	{
		List<DailySignReward> dailySignRewardList = SerializationHelper.Deserialize<List<DailySignReward>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		LocalCache.Gamer.DailySignRewardList = dailySignRewardList;
		MessageHelper.NotifyAll(msg);
	}

	public static void GamerSign(Message msg)
	{
		int dailySignRewardTimes = CollectionHelper.Get<int>(msg.Int, 0);
		int monthlySignTimes = CollectionHelper.Get<int>(msg.Int, 1);
		int signIndex = CollectionHelper.Get<int>(msg.Int, 2);
		DateTime lastSignTime = CollectionHelper.Get<DateTime>(msg.Dat, 0);
		LocalCache.Gamer.SignData.DailySignRewardTimes = dailySignRewardTimes;
		LocalCache.Gamer.SignData.MonthlySignTimes = monthlySignTimes;
		LocalCache.Gamer.SignData.LastSignTime = lastSignTime;
		// The sign index is appended without a duplicate check and is also the event's only
		// argument.
		LocalCache.Gamer.SignData.SignIndexList.Add(signIndex);
		GameEvent gameEvent = new GameEvent();
		gameEvent.addArgs(signIndex);
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	/// <summary>
	/// Replaces the whole ad picture list.
	/// </summary>
	public static void GamerADPictureRenew(Message msg)
	{
		List<ADPicture> listADPicture = SerializationHelper.Deserialize<List<ADPicture>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		LocalCache.Gamer.ListADPicture = listADPicture;
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Stores the fill-sign count and forwards it as the event argument.
	/// </summary>
	public static void GamerSignFill(Message msg)
	{
		int fillSignTimes = CollectionHelper.Get<int>(msg.Int, 0);
		LocalCache.Gamer.SignData.FillSignTimes = fillSignTimes;
		GameEvent gameEvent = new GameEvent();
		gameEvent.addArgs(fillSignTimes);
		MessageHelper.NotifyAll(msg, gameEvent);
	}

	/// <summary>
	/// Stores novice quest progress, reward days and expiry time on the gamer, plus the five-days
	/// reward state on SpecialActivityData.
	/// </summary>
	public static void FiveDaysQuestQuery(Message msg)
	{
		List<QuestProgress> noviceQuestList = SerializationHelper.Deserialize<List<QuestProgress>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		int novicRewardDays = CollectionHelper.Get<int>(msg.Int, 0);
		int fiveDaysRewardedNumber = CollectionHelper.Get<int>(msg.Int, 1);
		bool hasRewardedFiveDays = CollectionHelper.Get<bool>(msg.Bool, 0);
		DateTime noviceQuestExpireTime = CollectionHelper.Get<DateTime>(msg.Dat, 0);
		DateTime time = CollectionHelper.Get<DateTime>(msg.Dat, 1);
		LocalCache.Gamer.NoviceQuestList = noviceQuestList;
		LocalCache.Gamer.NoviceRewardDays = novicRewardDays;
		LocalCache.Gamer.NoviceQuestExpireTime = noviceQuestExpireTime;
		LocalCache.Gamer.SpecialActivityData.FiveDaysRewardedNumber = fiveDaysRewardedNumber;
		LocalCache.Gamer.SpecialActivityData.HasRewardedFiveDays = hasRewardedFiveDays;
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Updates only the five-days reward flag and count, from Bool slot 0 and Int slot 0.
	/// </summary>
	public static void FiveDaysQuestReward(Message msg)
	{
		bool hasRewardedFiveDays = CollectionHelper.Get<bool>(msg.Bool, 0);
		int fiveDaysRewardedNumber = CollectionHelper.Get<int>(msg.Int, 0);
		LocalCache.Gamer.SpecialActivityData.HasRewardedFiveDays = hasRewardedFiveDays;
		LocalCache.Gamer.SpecialActivityData.FiveDaysRewardedNumber = fiveDaysRewardedNumber;
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Both lists are replaced: the reward definitions on the gamer and the claimed indexes on
	/// SignData.
	/// </summary>
	public static void GamerLimitTimeRewardQuery(Message msg)
	{
		List<DailySignReward> limitTimeRewardList = SerializationHelper.Deserialize<List<DailySignReward>>(CollectionHelper.Get<byte[]>(msg.Obj, 0));
		List<int> limitSignIndexList = SerializationHelper.Deserialize<List<int>>(CollectionHelper.Get<byte[]>(msg.Obj, 1));
		LocalCache.Gamer.LimitTimeRewardList = limitTimeRewardList;
		LocalCache.Gamer.SignData.LimitSignIndexList = limitSignIndexList;
		MessageHelper.NotifyAll(msg);
	}

	/// <summary>
	/// Appends the claimed index to LimitSignIndexList without a duplicate check and sends it as
	/// the event argument.
	/// </summary>
	public static void GamerLimitTimeRewardGet(Message msg)
	{
		int signIndex = CollectionHelper.Get<int>(msg.Int, 0);
		LocalCache.Gamer.SignData.LimitSignIndexList.Add(signIndex);
		GameEvent gameEvent = new GameEvent();
		gameEvent.addArgs(signIndex);
		MessageHelper.NotifyAll(msg, gameEvent);
	}
}
