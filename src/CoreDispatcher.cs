/*
 * Applies core server messages to the client. Each public method reads values by position from the
 * message's Int, Str, Dbl, Bool, Dat and Obj lists and writes them into shared static state such
 * as LocalCache, GlobalVar, LocalStorage or the SDK. Most methods then forward the message with
 * MessageHelper.NotifyAll, often with a GameEvent whose arguments hold the parsed values in a
 * fixed order. Fail is the main branching path: it maps a numeric code onto GameExceptionType and
 * then forwards it silently, completes a charge, cleans up raid boss state, or shows a translated
 * message with a sound. DepositGain and DepositPay change the cached currencies and items in
 * opposite directions and report item changes to the SDK.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;

public static class CoreDispatcher
{
    /// <summary>
    /// Only writes a log line and does not forward the message to listeners, unlike most handlers
    /// here.
    /// </summary>
    public static void Success(Message msg)
    {
        Logger.Log("success");
    }

    /// <summary>
    /// The alert appears only when no level is loading, the loaded level is neither FirstLoad nor
    /// Battle, a gamer ID is cached and no confirm alert is showing. The message is forwarded in
    /// every case.
    /// </summary>
    public static void InvalidAuthority(Message msg)
    {
        if (!LoadManager.IsLoading && LoadManager.loadedLevelName != "FirstLoad" && LoadManager.loadedLevelName != "Battle")
        {
            if (LocalCache.Gamer.GamerID != "" && !Confirm.IsAlertDisplay)
            {
                // Closes any reconnect prompt and clears novice guide state before the alert is
                // shown, and passes ClientModule.QuitGamer as the alert's action.
                ReconnectConfirm.CloseConfirm();
                NoviceManager.Clear();
                Alert.Show(TranslationHelper.Translate("Msg_YZSB"), TranslationHelper.Translate("Msg_NDZHWDLQCXDL"), ClientModule.QuitGamer);
            }
        }

        MessageHelper.NotifyAll(msg);
    }

    public static void Fail(Message msg)
    {
        // The error code is the first Int value. throwException starts as the enum name and is
        // later replaced by translated text or, for undefined codes, by the first Str value.
        int code = CollectionHelper.Get(msg.Int, 0);
        string throwException = string.Empty;
        if (Enum.IsDefined(typeof(GameExceptionType), code))
        {
            GameExceptionType type = (GameExceptionType)code;
            throwException = type.EnumToString();
            // Codes in this list are forwarded with two event arguments, the code and the raw enum
            // name, and then return early. No message box, sound or disconnect check runs for
            // them, so any display is left to listeners.
            switch (type)
            {
                case GameExceptionType.Success:
                case GameExceptionType.GamerTickIsTooOffen:
                case GameExceptionType.SystemTooOffen:
                case GameExceptionType.PetFaithPointNotEnough:
                case GameExceptionType.UnlimitQuestOnlyCanRefreshOneTimeADay:
                case GameExceptionType.SpecialActivityClosed:
                case GameExceptionType.QuestCannotAccept:
                case GameExceptionType.HeroLifeChartError:
                case GameExceptionType.HeroLifeChartNotFound:
                case GameExceptionType.QuestHasAlreadyCompleted:
                case GameExceptionType.QuestNotCompleted:
                case GameExceptionType.ArenaRefreshTooFast:
                case GameExceptionType.QuestNotFound:
                case GameExceptionType.SocialTargetIsNotFriend:
                case GameExceptionType.RewardTotalNumberMax:
                case GameExceptionType.RaidBossActivityClosed:
                case GameExceptionType.RaidBossShopNotOpen:
                case GameExceptionType.Unknown:
                case GameExceptionType.VoidTestVersionChanged:
                case GameExceptionType.InvalidToken:
                case GameExceptionType.GamerNoviceRewardOverTimes:
                case GameExceptionType.GamerHasCreatedName:
                case GameExceptionType.ChatChannelNotJoin:
                case GameExceptionType.GuildApplyRemoved:
                    GameEvent gameEvent1 = new GameEvent();
                    gameEvent1.addArgs(code);
                    gameEvent1.addArgs(throwException);
                    MessageHelper.NotifyAll(msg, gameEvent1);
                    return;
            }

            // Str[0] holds two '|'-separated parts that are passed to SDK.Instance.ChargeSuccess.
            // For example, "A|B" gives ("A", "B"), and any part after the second is ignored. An
            // empty string or a single part ends handling without forwarding the message.
            if (type == GameExceptionType.ChargeOrderNotFound)
            {
                string key = CollectionHelper.Get(msg.Str, 0);
                if (string.IsNullOrEmpty(key)) return;
                string[] token = key.Split(new[] { '|' });
                if (token.Length < 2)
                {
                    return;
                }

                SDK.Instance.ChargeSuccess(token[0], token[1]);
                return;
            }

            // The translation key is "GameExceptionType_" plus the enum name. The else-if below
            // treats a result that still equals that key as missing text and replaces it with the
            // generic untranslated-error text.
            throwException = TranslationHelper.Translate("GameExceptionType_" + throwException);
            // For ServerNotOpen, the shown text is one fixed translated message rather than the
            // type's own key.
            if (type == GameExceptionType.ServerNotOpen)
            {
                DateTime openTime = CollectionHelper.Get(msg.Dat, 0);
                DateTime maintenanceFrom = CollectionHelper.Get(msg.Dat, 1);
                DateTime maintenanceTo = CollectionHelper.Get(msg.Dat, 2);
                throwException = TranslationHelper.Translate("Msg_FWQWHZQSHCS");
            }
            else if (throwException == ("GameExceptionType_" + type.EnumToString()))
            {
                throwException = TranslationHelper.Translate("Msg_UnTranslateError");
                Logger.Log("错误码:" + throwException);
            }
            else if (type == GameExceptionType.RaidBossNotFound)
            {
                // bossID is compared with Guid values through ToString(), so it matches only when
                // it has the same text form as Guid.ToString() (lowercase and hyphenated).
                string bossID = CollectionHelper.Get(msg.Str, 0);
                LocalCache.Gamer.RaidBossData.JoinOrCreateBossList.RemoveAll(t => t.ToString() == bossID);
                if (LocalCache.Gamer.BossData.SingleBossData.CurrentBossUniqueID.ToString() == bossID)
                {
                    // Clears the current single boss selection only when it is the missing boss.
                    LocalCache.Gamer.BossData.SingleBossData.CurrentBossUniqueID = Guid.Empty;
                }

                // Sends a client-side RaidBossNotFoundNotify_Client event carrying the ID and
                // returns, so no message is shown and the normal forwarding at the end is skipped.
                GameEvent eventBoss = new GameEvent();
                eventBoss.addArgs(bossID);
                ClientNotifier.GetInstance().NotifyAll(GameLogType.RaidBossNotFoundNotify_Client, eventBoss);
                return;
            }
        }
        else
        {
            // For a code outside the enum, the first Str value becomes the shown text if present.
            // Otherwise the text stays empty and the hex code is sent through AddLogNoAuth; code
            // 255, for example, logs "Unknow Error Code:FF".
            if (msg.Str.Count > 0)
            {
                throwException = CollectionHelper.Get(msg.Str, 0);
            }
            else
            {
                LogToServerManager.Instance.AddLogNoAuth("Unknow Error Code:" + code.ToString("X"));
            }

            // Logs the code in hex with a 0x prefix; for example, 4096 is written as "0x1000".
            Logger.Log("错误码:0x" + code.ToString("X"));
        }

        // The type is resolved again because the branches above do not keep it. Undefined codes
        // stay Unknown, so the disconnect below applies only to a defined InvalidPassport code.
        GameExceptionType type2 = GameExceptionType.Unknown;
        if (Enum.IsDefined(typeof(GameExceptionType), code))
        {
            type2 = (GameExceptionType)code;
        }
        if (type2 == GameExceptionType.InvalidPassport && GameClient.Instance() != null)
        {
            GameClient.Instance().Disconnect();
        }

        // Every path that reaches here shows the text and plays the fail sound. It forwards three
        // arguments: the code, the text and Str[0]. The silent branch forwards only two.
        UIManager.ShowMessage(throwException);
        SoundManager.Instance.PlaySoundReturnUniqueByType(SoundTriggerType.FailMsgShow);
        GameEvent gameEvent2 = new GameEvent();
        gameEvent2.addArgs(code);
        gameEvent2.addArgs(throwException);
        gameEvent2.addArgs(CollectionHelper.Get(msg.Str, 0));
        MessageHelper.NotifyAll(msg, gameEvent2);
    }

    public static void DepositGain(Message msg)
    {
        try
        {
            // Int[0] is the deposit type, Int[1] the value type and Int[2] the amount, and Obj[0]
            // holds the serialized item list. Any exception in the body is logged by the catch,
            // and handling stops without forwarding.
            DepositType type = (DepositType)CollectionHelper.Get(msg.Int, 0);
            GameValueType valueType = (GameValueType)CollectionHelper.Get(msg.Int, 1);
            int changeValue = CollectionHelper.Get(msg.Int, 2);

            // Positive RMBBuyRMB gains are only queued in LocalCache.CacehGainValue. The value
            // list, items, sounds and event are all skipped for them here, while zero or negative
            // amounts take the normal path.
            if (type == DepositType.RMBBuyRMB && changeValue > 0)
            {
                LocalCache.CacehGainValue.Add(new GameValue { Value = changeValue, Type = valueType, DepositType = type });
                return;
            }

            // Adds to the first cached entry of that value type, or creates one with
            // GameValue(valueType, changeValue, 0) when none exists.
            GameValue value = LocalCache.Gamer.ValueList.Find(t => t.Type == valueType);
            if (value != null)
            {
                value.Value += changeValue;
            }
            else
            {
                LocalCache.Gamer.ValueList.Add(new GameValue(valueType, changeValue, 0));
            }

            // Sounds play only outside battle scenes. RMB and RMBTradable share the RMBDeposit
            // sound, and other value types play none.
            switch (valueType)
            {
                case GameValueType.Money:
                    if (!LoadManager.IsBattleScene)
                    {
                        SoundManager.Instance.PlaySoundReturnUniqueByType(SoundTriggerType.MoneyDeposit);
                    }
                    break;

                case GameValueType.RMB:
                    if (!LoadManager.IsBattleScene)
                    {
                        SoundManager.Instance.PlaySoundReturnUniqueByType(SoundTriggerType.RMBDeposit);
                    }
                    break;

                case GameValueType.RMBTradable:
                    if (!LoadManager.IsBattleScene)
                    {
                        SoundManager.Instance.PlaySoundReturnUniqueByType(SoundTriggerType.RMBDeposit);
                    }
                    break;
            }

            List<Item> items = SerializationHelper.Deserialize<List<Item>>(CollectionHelper.Get(msg.Obj, 0));
            int count = items.Count;
            for (int i = 0; i < count; i++)
            {
                // Each item is added to the cached gamer. Items with source data are reported
                // through ItemChange with "1" as the first argument (DepositPay uses "0"), and the
                // count passed last is read after AddItem, so it includes this gain.
                ItemHelper.AddItem(LocalCache.Gamer, items[i]);
                ItemSource source = items[i].Data;
                if (source != null)
                {
                    SDK.Instance.ItemChange("1", type.EnumToString(), "0", source.Type.ToString(), source.ItemID.ToString(), items[i].Number.ToString(), ItemHelper.GetItemNumber(LocalCache.Gamer, items[i].ItemID).ToString());
                }
            }

            // Event arguments are the value type, amount, a clone of the items and the deposit
            // type. The DepositPay event has no fourth argument.
            GameEvent gameEvent = new GameEvent();
            gameEvent.addArgs(valueType);
            gameEvent.addArgs(changeValue);
            gameEvent.addArgs(ItemHelper.Clone(items));
            gameEvent.addArgs(type);
            MessageHelper.NotifyAll(msg, gameEvent);
        }
        catch (Exception e)
        {
            Logger.Log(e);
        }
    }

    public static void DepositPay(Message msg)
    {
        // Uses the same message layout as DepositGain, but subtracts the amount and does not
        // create an entry when the value type is not cached.
        DepositType type = (DepositType)CollectionHelper.Get(msg.Int, 0);
        GameValueType valueType = (GameValueType)CollectionHelper.Get(msg.Int, 1);
        int changeValue = CollectionHelper.Get(msg.Int, 2);
        GameValue value = LocalCache.Gamer.ValueList.Find(t => t.Type == valueType);
        if (value != null)
        {
            value.Value -= changeValue;
        }

        // Money plays a sound outside battle and reports through ChangeGold, RMB and RMBTradable
        // both report through ChangeRMB, and Energy reports through ChangeEnerge. Each call passes
        // false and the translated deposit type name, and other value types report nothing.
        switch (valueType)
        {
            case GameValueType.Money:
                if (!LoadManager.IsBattleScene)
                {
                    SoundManager.Instance.PlaySoundReturnUniqueByType(SoundTriggerType.MoneyDeposit);
                }

                SDK.Instance.ChangeGold(false, TranslationHelper.Translate(type.EnumToString()), "1", changeValue);
                break;
            case GameValueType.RMB:
                SDK.Instance.ChangeRMB(false, TranslationHelper.Translate(type.EnumToString()), "1", changeValue);
                break;
            case GameValueType.RMBTradable:
                SDK.Instance.ChangeRMB(false, TranslationHelper.Translate(type.EnumToString()), "1", changeValue);
                break;
            case GameValueType.Energy:
                SDK.Instance.ChangeEnerge(false, TranslationHelper.Translate(type.EnumToString()), "1", changeValue);
                break;
        }

        List<Item> items = SerializationHelper.Deserialize<List<Item>>(CollectionHelper.Get(msg.Obj, 0));
        // Only the item loop is inside the try. An exception partway through is logged, and the
        // event is still sent even if only some items were removed.
        try
        {
            int count = items.Count;
            for (int i = 0; i < count; i++)
            {
                Item item = items[i];
                // Items are removed by ItemID and Number. The remaining count sent to the SDK is
                // read after the removal.
                ItemHelper.RemoveItem(LocalCache.Gamer, item.ItemID, item.Number);
                ItemSource source = items[i].Data;
                if (source != null)
                {
                    SDK.Instance.ItemChange("0", type.EnumToString(), "0", source.Type.ToString(), source.ItemID.ToString(), items[i].Number.ToString(), ItemHelper.GetItemNumber(LocalCache.Gamer, items[i].ItemID).ToString());
                }
            }
        }
        catch (Exception e)
        {
            Logger.Log(e);
        }

        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(valueType);
        gameEvent.addArgs(changeValue);
        gameEvent.addArgs(ItemHelper.Clone(items));
        MessageHelper.NotifyAll(msg, gameEvent);
    }

    public static void ObjectiveRenew(Message msg)
    {
        // Str[0] is the gamer ID and Int[0] is the progress type, and both always start the event.
        // A progress type not handled below is forwarded with only these two arguments, while a
        // null progress returns without forwarding.
        string gamerID = CollectionHelper.Get(msg.Str, 0);
        ProgressType progressType = (ProgressType)CollectionHelper.Get(msg.Int, 0);
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(gamerID);
        gameEvent.addArgs(progressType);
        if (progressType == ProgressType.Quest)
        {
            QuestProgress progress = SerializationHelper.Deserialize<QuestProgress>(CollectionHelper.Get(msg.Obj, 0));
            if (progress == null || progress.Data == null) return;
            gameEvent.addArgs(progress);
            // Novice quests and other quests are kept in separate lists. Either list is rebuilt
            // rather than edited: entries with the received SourceID are replaced and null entries
            // are dropped. For example, [A, null, B] updated with B' becomes [A, B'], and a
            // progress that matches nothing is not added.
            if (progress.Data.Type == QuestType.NewGamerQuest)
            {
                int count = 0;
                int questCount = LocalCache.Gamer.NoviceQuestList.Count;
                List<QuestProgress> list = new List<QuestProgress>();
                while (count < questCount)
                {
                    QuestProgress questProgress = LocalCache.Gamer.NoviceQuestList[count];
                    if (questProgress != null)
                    {
                        list.Add(questProgress.SourceID == progress.SourceID ? progress : questProgress);
                    }

                    count++;
                }

                // A new list object is assigned, so code that still holds the old list reference
                // does not see the update.
                LocalCache.Gamer.NoviceQuestList = list;
            }
            else
            {
                int count = 0;
                int questCount = LocalCache.Gamer.QuestList.Count;
                List<QuestProgress> list = new List<QuestProgress>();
                while (count < questCount)
                {
                    QuestProgress questProgress = LocalCache.Gamer.QuestList[count];
                    if (questProgress != null)
                    {
                        list.Add(questProgress.SourceID == progress.SourceID ? progress : questProgress);
                    }

                    count++;
                }

                LocalCache.Gamer.QuestList = list;
            }
        }
        else if (progressType == ProgressType.SpecialActivity)
        {
            SpecialActivityProgress progress = SerializationHelper.Deserialize<SpecialActivityProgress>(CollectionHelper.Get(msg.Obj, 0));
            if (progress == null)
            {
                return;
            }

            gameEvent.addArgs(progress);
            // An entry matches only when both UniqueID and Group agree. Only its ObjectiveList is
            // replaced, and a progress with no cached match is not added.
            SpecialActivityProgress data = LocalCache.Gamer.SpecialActivityData.ProgressList.Find(t => t.UniqueID == progress.UniqueID && t.Group == progress.Group);
            if (data != null)
            {
                data.ObjectiveList = progress.ObjectiveList;
            }
        }
        else if (progressType == ProgressType.AdventureGuide)
        {
            QuestProgress progress = SerializationHelper.Deserialize<QuestProgress>(CollectionHelper.Get(msg.Obj, 0));
            if (progress == null)
            {
                return;
            }

            gameEvent.addArgs(progress);
            // Adventure guide entries match by SourceID alone, and only their ObjectiveList is
            // copied.
            QuestProgress data = LocalCache.Gamer.AdventureGuideData.ProgressList.Find(t => progress != null && t.SourceID == progress.SourceID);
            if (data != null)
            {
                data.ObjectiveList = progress.ObjectiveList;
            }
        }
        else if (progressType == ProgressType.DailyActivity)
        {
            DailyActivityProgress progress = SerializationHelper.Deserialize<DailyActivityProgress>(CollectionHelper.Get(msg.Obj, 0));
            if (progress == null)
            {
                return;
            }

            gameEvent.addArgs(progress);
            // Daily activity entries match by SourceID and Group together, as in the special
            // activity branch.
            DailyActivityProgress data = LocalCache.Gamer.DailyActivityData.ProgressList.Find(t => progress != null && t.SourceID == progress.SourceID && t.Group == progress.Group);
            if (data != null)
            {
                data.ObjectiveList = progress.ObjectiveList;
            }
        }

        MessageHelper.NotifyAll(msg, gameEvent);
    }

    public static void LanguageUpdate(Message msg)
    {
        // Obj[0] is the list of language version data and Obj[1] the list of update type numbers.
        // Both go to LanguageManager, and the message is not forwarded.
        List<LanguageVersionData> versionDataList = SerializationHelper.Deserialize<List<LanguageVersionData>>(CollectionHelper.Get(msg.Obj, 0));
        List<int> updateTypeList = SerializationHelper.Deserialize<List<int>>(CollectionHelper.Get(msg.Obj, 1));
        LanguageManager.RenewLanguageVersionData(versionDataList, updateTypeList);
    }

    public static void ServerVersion(Message msg)
    {
        // Str[0] is the version, Str[1] the patch URL, Obj[0] the VersionData and Bool[0] the
        // asset bundle flag.
        string version = CollectionHelper.Get(msg.Str, 0);
        string patchUrl = CollectionHelper.Get(msg.Str, 1);
        Destiny.Framework.VersionData versionData = SerializationHelper.Deserialize<Destiny.Framework.VersionData>(CollectionHelper.Get(msg.Obj, 0));
        bool enableAssetbundle = CollectionHelper.Get(msg.Bool, 0);

        // Values are cached before InitializePatch, which is called with the just-stored PatchUrl
        // and LocalCache.Version rather than the server version received here.
        GlobalVar.LoadingTipMode = 1;
        LocalCache.PatchUrl = patchUrl;
        LocalCache.ServerVersion = version;
        LocalCache.VersionData = versionData;
        Destiny.Framework.AssetBundleLoader.EnableAssetbundle = enableAssetbundle;
        AssetBundleManager.getInstance().InitializePatch(LocalCache.PatchUrl, LocalCache.Version);
        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(version);
        gameEvent.addArgs(patchUrl);
        gameEvent.addArgs(versionData);
        MessageHelper.NotifyAll(msg, gameEvent);
    }

    public static void ReLoginSuccess(Message msg)
    {
        MessageHelper.NotifyAll(msg);
    }

    public static void Relogin(Message msg)
    {
        MessageHelper.NotifyAll(msg);
    }

    public static void ServerReboot(Message msg)
    {
        MessageHelper.NotifyAll(msg);
    }

    public static void LoginToken(Message msg)
    {
        // The three strings are forwarded in the same order and nothing is cached.
        string serverAddress = CollectionHelper.Get(msg.Str, 0);
        string serverAddressForAXD = CollectionHelper.Get(msg.Str, 1);
        string token = CollectionHelper.Get(msg.Str, 2);

        GameEvent gameEvent = new GameEvent();
        gameEvent.addArgs(serverAddress);
        gameEvent.addArgs(serverAddressForAXD);
        gameEvent.addArgs(token);
        MessageHelper.NotifyAll(msg, gameEvent);
    }

    public static void SetLogMode(Message msg)
    {
        int index = CollectionHelper.Get(msg.Int, 0);
        // Logger.Mode changes only when Int[0] is a defined LogMode. Otherwise the mode stays as
        // it is, and the message is forwarded either way.
        if (Enum.IsDefined(typeof(LogMode), index))
        {
            Logger.Mode = (LogMode)index;
        }

        MessageHelper.NotifyAll(msg);
    }

    public static void GlobalVarInfo(Message msg)
    {
        // Reads values by position: Dbl 0 to 2, Str 0 to 4, Bool 0 to 3 and Int 0 to 7. Any change
        // to that order on the sender side must be matched here.
        GlobalVar.StoryTalkTime = CollectionHelper.Get(msg.Dbl, 0);
        GlobalVar.GuildPointProsperityLoseWhenOverFull = CollectionHelper.Get(msg.Dbl, 1);
        GlobalVar.BattlePropertyBasicValue = CollectionHelper.Get(msg.Dbl, 2);

        GlobalVar.SignTime = CollectionHelper.Get(msg.Str, 0);
        GlobalVar.ArenaCalculateTime = CollectionHelper.Get(msg.Str, 1);
        LocalCache.EIXU_wno = CollectionHelper.Get(msg.Str, 2);
        LocalCache.MOE_howyCT = CollectionHelper.Get(msg.Str, 3);
        LocalCache.ImagePrefix = CollectionHelper.Get(msg.Str, 4);

        GlobalVar.IsCDKeyOpen = CollectionHelper.Get(msg.Bool, 0);
        GlobalVar.IsChargeOpen = CollectionHelper.Get(msg.Bool, 1);
        GlobalVar.IsCheckEnable = CollectionHelper.Get(msg.Bool, 2);
        // ServerVersion also sets this flag, so whichever of the two messages arrives last decides
        // it.
        Destiny.Framework.AssetBundleLoader.EnableAssetbundle = CollectionHelper.Get(msg.Bool, 3);
        //Int
        GlobalVar.BattleSkip_Copy_VIPLevel = CollectionHelper.Get(msg.Int, 0);
        GlobalVar.BattleSkip_Copy_GamerLevel = CollectionHelper.Get(msg.Int, 1);
        GlobalVar.BattleSkip_Arena_VIPLevel = CollectionHelper.Get(msg.Int, 2);
        GlobalVar.BattleSkip_Arena_GamerLevel = CollectionHelper.Get(msg.Int, 3);
        GlobalVar.BattleSkip_DailyCopy_VIPLevel = CollectionHelper.Get(msg.Int, 4);
        GlobalVar.BattleSkip_DailyCopy_GamerLevel = CollectionHelper.Get(msg.Int, 5);
        GlobalVar.BattleSkip_VoidTest_VIPLevel = CollectionHelper.Get(msg.Int, 6);
        GlobalVar.BattleSkip_VoidTest_GamerLevel = CollectionHelper.Get(msg.Int, 7);

        // Calculation is reinitialized only after SourceLoader.hasLoad is set.
        if (SourceLoader.hasLoad)
        {
            Calculation.Instance().Initialize(true);
        }

        // Copies MaxGamerLevel, which this handler does not itself set, into the cached gamer.
        LocalCache.Gamer.MaxLevel = GlobalVar.MaxGamerLevel;

        MessageHelper.NotifyAll(msg);

        // Saved after notifying listeners. It stores whatever LoadingTipMode was last set, for
        // example 1 after ServerVersion.
        LocalStorage.Save<int>(LocalStorageType.LoadingMode, GlobalVar.LoadingTipMode);
    }

    public static void PaymentCreated(Message msg)
    {
        // Str 0 to 3, Int[0] and Dbl[0] are passed to SDK.Instance.DoPay in that order. The log
        // then shows the shop token only as "***", or as empty when there is none.
        string payType = CollectionHelper.Get(msg.Str, 0);
        string productID = CollectionHelper.Get(msg.Str, 1);
        string tokenShop = CollectionHelper.Get(msg.Str, 2);
        string serverID = CollectionHelper.Get(msg.Str, 3);
        int times = CollectionHelper.Get(msg.Int, 0);
        double cost = CollectionHelper.Get(msg.Dbl, 0);
        SDK.Instance.DoPay(payType, productID, tokenShop, serverID, times, cost);
        Logger.Log("TokenID:==========================>" + (string.IsNullOrEmpty(tokenShop) ? string.Empty : "***"));
    }

    public static void PaymentDone(Message msg)
    {
        string orderID = CollectionHelper.Get(msg.Str, 0);
        string productID = CollectionHelper.Get(msg.Str, 1);
        bool isResume = CollectionHelper.Get(msg.Bool, 0);
        int times = CollectionHelper.Get(msg.Int, 0);
        // Hides the loading indicator before ChargeSuccess. isResume is inverted, so a resumed
        // payment passes false as the third argument.
        UIManager.HideLoading();
        SDK.Instance.ChargeSuccess(orderID, productID, !isResume, times);
    }

    public static void DailyRenew(Message msg)
    {
        bool isLogin = CollectionHelper.Get(msg.Bool, 0);
        bool skipHasDailyCheck = CollectionHelper.Get(msg.Bool, 1);
        // Both flags are passed to FixDataManager before listeners are notified.
        FixDataManager.DailyRenew(LocalCache.Gamer, isLogin, skipHasDailyCheck);
        MessageHelper.NotifyAll(msg);
    }

    public static void Tick(Message msg)
    {
        // Stores the encryption flag and the battle key without forwarding the message.
        bool enableEncrypt = CollectionHelper.Get(msg.Bool, 0);
        string battleEncryptKey = CollectionHelper.Get(msg.Str, 0);
        GlobalVar.EnableEncrypt = enableEncrypt;
        LocalCache.BattleEncryptKey = battleEncryptKey;
    }

    public static void BindGamerOverride(Message msg)
    {
        string openID = CollectionHelper.Get(msg.Str, 0);
        int changeTo = CollectionHelper.Get(msg.Int, 0);
        GameEvent gameEvt = new GameEvent();
        gameEvt.addArgs(openID);
        gameEvt.addArgs(changeTo);
        MessageHelper.NotifyAll(msg, gameEvt);
    }

    public static void BindGamer(Message msg)
    {
        // Str[0] is split on '@'. The first part becomes UserName and the second becomes SDKTag.
        string[] uid_sdkTag = CollectionHelper.Get(msg.Str, 0).SplitTrim("@");
        LocalCache.UserName = uid_sdkTag[0];
        LocalCache.SDKTag = uid_sdkTag[1];
        string globalID = CollectionHelper.Get(msg.Str, 1);
        string serverID = CollectionHelper.Get(msg.Str, 2);
        string openID = CollectionHelper.Get(msg.Str, 3);
        saveLoginInfoLocalToStorage(globalID, serverID, openID);
        MessageHelper.NotifyAll(msg);
    }

    static void saveLoginInfoLocalToStorage(string userName, string token, string sdkTag)
    {
        // Saves the trimmed userName and the token, each with sdkTag as a third argument, then
        // saves sdkTag itself under UserSDK.
        LocalStorage.Save<string>(LocalStorageType.UserName, userName.Trim(), sdkTag);
        LocalStorage.Save<string>(LocalStorageType.UserToken, token, sdkTag);
        LocalStorage.Save<string>(LocalStorageType.UserSDK, sdkTag);
    }

    public static void GamerToogleNovice(Message msg)
    {
        // A true Bool[0] stores 0 and a false one stores 1, so the saved value means "closed".
        // RenewNoviceSwitch is called after the save.
        int noviceClosed = CollectionHelper.Get(msg.Bool, 0) ? 0 : 1;
        LocalStorage.Save<int>(LocalStorageType.NoviceClosed, noviceClosed);
        if (noviceClosed == 1)
        {
            UnityEngine.Debug.Log("新手引导关");
        }
        else
        {
            UnityEngine.Debug.Log("新手引导开");
        }
        NoviceManager.RenewNoviceSwitch();
    }

    public static void ProductIDListQuery(Message msg)
    {
        // Str[0] is the shop token and Obj[0] the list of product IDs, both handed to IAPManager.
        // The message is not forwarded.
        string tokenShop = CollectionHelper.Get(msg.Str, 0);
        List<int> idlist = SerializationHelper.Deserialize<List<int>>(CollectionHelper.Get(msg.Obj, 0));
        IAPManager.Instance.ReadyToInitSDK(idlist, tokenShop);
    }

    public static void GamerWriteClientLog(Message msg)
    {
        int exceptionTypeIndex = CollectionHelper.Get(msg.Int, 0);
        GameEvent gameEvt = new GameEvent();
        gameEvt.addArgs(exceptionTypeIndex);
        MessageHelper.NotifyAll(msg, gameEvt);
    }

    public static void GamerGetNoviceReward(Message msg)
    {
        // Overwrites the cached count with the server value rather than adding to it.
        int extraNoviceRewardTimes = CollectionHelper.Get(msg.Int, 0);
        LocalCache.Gamer.ExtraData.NoviceRewardTimes = extraNoviceRewardTimes;
        MessageHelper.NotifyAll(msg);
    }
}
