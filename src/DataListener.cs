/*
 * Keeps the client's cached game data in step with the server across reconnects, daily resets, app
 * pauses and newly unlocked systems. Handlers tagged with Observer take their events from
 * ClientNotifier, which this component binds to in Start and unbinds from in OnDestroy. Two
 * coroutines fill request lists and then send one request every other frame, so the requests are
 * spread over many frames. A pause records pauseTime. On resume the code asks for the server time,
 * and OnRefreshServerTime then uses pauseTime to choose a daily renew, a resync or a logout. SDK
 * login callbacks and a debounced AFK reward refresh are handled here too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 与游戏数据相关的
/// </summary>
public class DataListener : MonoBehaviour
{
    /// <summary>
    /// Number of frames between two queued requests. Each drain loop sends only when the loop index
    /// is a multiple of this value, so with 2 the sends happen at indexes 0, 2, 4 and so on.
    /// </summary>
    private const int requestDuration = 2;
	
	/// <summary>
	/// DateTime.MinValue means that no pause is waiting to be handled. The resume path and
	/// OnRefreshServerTime both return early on that value.
	/// </summary>
	private DateTime pauseTime = DateTime.MinValue;
    /// <summary>
    /// Queue for mustImmSyncDataRequst. It is cleared at the start of every run, so a run that
    /// starts while an earlier one is still draining rebuilds the same list from scratch.
    /// </summary>
    private List<Request_Data> listRequestSyncData = new List<Request_Data>();
    /// <summary>
    /// Set once a server GamerDailyRenew event has arrived and never reset here.
    /// OnRefreshServerTime reads it to decide whether to broadcast the renew itself or only to
    /// resync.
    /// </summary>
    private bool hasReceiveDailyRenew;

    private void Start()
    {
        // Registers this component's Observer handlers; the matching Unbind is in OnDestroy.
        ClientNotifier.GetInstance().Bind(this);
	    initTimerListener();
    }

    private void OnDestroy()
    {
        ClientNotifier.GetInstance().Unbind(this);
	    clearTimer();
    }

	void initTimerListener() {
	}

	void clearTimer() {
	}

	//总登录时间叠加+1S 方便充值获取及跨天等调用
	public void OnLoginTimeRefresh()
	{
        // Gets its one-second cadence from the timer task added in OnGamerRefresh. Clear removes
        // that task.
        LocalCache.Gamer.RewardOnlineTime++;
    }
	
	void OnApplicationFocus(bool isFocus) {
	}	
	
	/// <summary>
	/// 返回游戏逻辑
	/// </summary>
	/// <param name="isPause"></param>
	void OnApplicationPause(bool isPause)
	{
		if (isPause)
		{
			// Only the moment of pausing is stored here; what happens next is decided on resume.
			pauseTime = DateTime.Now;
		}
		else
		{
			if (string.IsNullOrEmpty(LocalCache.Gamer.GamerID))
            {
                return;
            }
            if (LocalCache.Gamer.GamerID == "00000000-0000-0000-0000-000000000000")
            {
                return;
			}
			// Without a recorded pause there is no span to measure. This happens, for example,
			// when OnRefreshServerTime has already consumed the pause.
			if (pauseTime == DateTime.MinValue)
			{
				return;
			}
			
			TimeSpan span = DateTime.Now - pauseTime;
			double totalMinutes = span.TotalMinutes;
			// A short pause is ignored, and pauseTime is kept. The next pause overwrites it
			// anyway.
			if (totalMinutes < GlobalVar.AppPauseDelayMinutes)
            {
                return;
            }
			// A long enough pause logs the gamer out instead of resyncing. Example: if
			// AppPauseLogoutMinutes were 60, a 90-minute pause would call QuitGamer.
			if (totalMinutes >= GlobalVar.AppPauseLogoutMinutes)
            {
                ClientModule.QuitGamer();
                return;
            }

            // pauseTime is not reset here on purpose: the answer to this request triggers
            // OnRefreshServerTime, which compares the server time against pauseTime.
            ClientHelper.SendRequest(this, GameRequestType.QueryServerTime);
        }
            
	}

    [Observer(GameLogType.CrossServer_Connect)]
    public void OnGamerRefresh(GameEvent evt)
    {
        // Both coroutines run side by side, each draining its own list, so two requests can go out
        // in the same frame.
        StartCoroutine(mustImmSyncDataRequst());
        StartCoroutine(redPointDataRequest());

        TimerManager.AddTask(1, OnLoginTimeRefresh);

        ChatCache.Instance.LoadWhisplers();
    }

    /// <summary>
    /// 必须进行的数据请求
    /// </summary>
    /// <returns></returns>
    private IEnumerator mustImmSyncDataRequst()
    {
        listRequestSyncData.Clear();
        listRequestSyncData.Add(new Request_Data(GameRequestType.CopyQuery));

        // The copy query is queued before this one-frame wait. Everything else is added a frame
        // later, with each gated system checked against its lock only at that point.
        yield return null;

        listRequestSyncData.Add(new Request_Data(GameRequestType.QueryRedPoint));
        listRequestSyncData.Add(new Request_Data(GameRequestType.QueryNoviceQuest));
        listRequestSyncData.Add(new Request_Data(GameRequestType.QuerySpecialActivityList));
        listRequestSyncData.Add(new Request_Data(GameRequestType.QuerySign));
        listRequestSyncData.Add(new Request_Data(GameRequestType.QueryExtraAFK));
        if (!SystemLockHelper.IsSystemLock(SystemType.Dungeon))  { listRequestSyncData.Add(new Request_Data(GameRequestType.QueryDungeon)); }
        if (!SystemLockHelper.IsSystemLock(SystemType.DailyActivity))   { listRequestSyncData.Add(new Request_Data(GameRequestType.QueryDailyActivity)); }
        // Guild requests are queued only when guild data shows membership. The gamer list request
        // carries the guild ID and a trailing 0.
        if (!SystemLockHelper.IsSystemLock(SystemType.Guild) && GuildCache.Instance.HasGuild) {
            listRequestSyncData.Add(new Request_Data(GameRequestType.GuildQuery, GuildCache.Instance.GuildID)); listRequestSyncData.Add(new Request_Data(GameRequestType.GuildQueryGamerList, GuildCache.Instance.GuildID, 0));
        }
        
        listRequestSyncData.Add(new Request_Data(GameRequestType.QueryLottery));
        if (!SystemLockHelper.IsSystemLock(SystemType.RaidBoss))        { listRequestSyncData.Add(new Request_Data(GameRequestType.QueryActivityBossList)); }
        if (!SystemLockHelper.IsSystemLock(SystemType.Lottery))         { listRequestSyncData.Add(new Request_Data(GameRequestType.QueryGachaActivity)); }

        if (!SystemLockHelper.IsSystemLock(SystemType.Tower)) { NoticeManager.ClearAllNotice(); }

        listRequestSyncData.Add(new Request_Data(GameRequestType.WikiQuery));

        // Global chat history is requested only above level 5; at exactly level 5 it is skipped.
        if (LocalCache.Gamer.Level > 5) { listRequestSyncData.Add(new Request_Data(GameRequestType.QueryGlobalChatHistory)); }
        listRequestSyncData.Add(new Request_Data(GameRequestType.QuerySpecialShop));
        listRequestSyncData.Add(new Request_Data(GameRequestType.QueryLimitSpecialShopList));
        if (!SystemLockHelper.IsSystemLock(SystemType.DiceMap)) { listRequestSyncData.Add(new Request_Data(GameRequestType.QueryMyDiceMapData)); }

        // Drains the list front to back, one request every requestDuration frames. Example: with
        // 10 queued requests, sends happen at indexes 0, 2, …, 18, and the loop breaks at 18 once
        // the list is empty. The cap of 1000 iterations bounds the run even if the list keeps
        // growing.
        for (int yieidIndex = 0; yieidIndex <= 1000; yieidIndex++)
        {
            if (yieidIndex % requestDuration == 0)
            {
                // The first element is taken through CollectionHelper.Get and null-checked, so an
                // odd iteration or an empty list sends nothing.
                var item = CollectionHelper.Get(listRequestSyncData, 0);
                if (item != null)
                {
                    ClientHelper.SendRequest(this, item.ReqType, item.vars);
                    listRequestSyncData.Remove(item);
                }
            }

            if (listRequestSyncData.Count == 0 || yieidIndex == 1000) { break; }
            yield return null;
        }
    }

    private List<Request_Data> listRedPointReqs = new List<Request_Data>();
    /// <summary>
    /// Collects queries for red-point state, including arena, shop, social and guild-application
    /// status, and drains them the same way as mustImmSyncDataRequst but in a separate list.
    /// </summary>
    public IEnumerator redPointDataRequest()
    {
        listRedPointReqs.Clear();
        yield return null;

                       listRedPointReqs.Add(new Request_Data(GameRequestType.GirlQuery));

        if (!SystemLockHelper.IsSystemLock(SystemType.Arena)) {
            listRedPointReqs.Add(new Request_Data(GameRequestType.ArenaQuery));
            // If no arena shop is configured, only the shop query is skipped; the arena query and
            // the ladder query still go out.
            var aShopSource = SourceCache<ShopSource>.GetSourceList().Find(s => s.Type == ShopType.Arena);
            if (aShopSource != null) {
                listRedPointReqs.Add(new Request_Data(GameRequestType.ShopQuery, aShopSource.ShopID));
            }
            RankCache.Instance.QueryArenaLadder();
        }
        if (!SystemLockHelper.IsSystemLock(SystemType.VoidTest))        { listRedPointReqs.Add(new Request_Data(GameRequestType.VoidTestQuery)); }
        if (!SystemLockHelper.IsSystemLock(SystemType.Treasuremap))     { listRedPointReqs.Add(new Request_Data(GameRequestType.TreasuremapListQuery)); }
        if (!SystemLockHelper.IsSystemLock(SystemType.Social)) { listRedPointReqs.Add(new Request_Data(GameRequestType.SocialFriendQuery)); listRedPointReqs.Add(new Request_Data(GameRequestType.QueryMyRaidBossData)); }
        if (!SystemLockHelper.IsSystemLock(SystemType.RoomShop)) {
            var nShopSource = SourceCache<ShopSource>.GetSourceList().Find(s => s.Type == ShopType.Normal);
            if (nShopSource != null) {
                listRedPointReqs.Add(new Request_Data(GameRequestType.ShopQuery, nShopSource.ShopID));
            }
        }
        // Pending guild applications are checked only for a gamer without a guild who has a stored
        // apply list for this GamerID.
        if (!SystemLockHelper.IsSystemLock(SystemType.Guild) && !LocalCache.Gamer.GuildData.HasGuild) {
            if (LocalStorage.HasKey(LocalStorageType.SendApplyList, LocalCache.Gamer.GamerID)) {
                var ids = LocalStorage.Load<string>(LocalStorageType.SendApplyList, LocalCache.Gamer.GamerID);
                // The stored list is comma-separated. The request is sent with semicolons in its
                // place.
                ids = ids.Replace(',', ';');
                listRedPointReqs.Add(new Request_Data(GameRequestType.QueryGuildApplyStatus, ids));
            }
        }

        // The notice is fetched only while nothing is cached. If the decoded JSON is not an array,
        // the cache stays null and a later run fetches it again.
        if (!SystemLockHelper.IsSystemLock(SystemType.ActivityNotice) && LocalCache.ActivityNoticeData == null)
        {
            // The Unix time is appended as a query parameter, so each request URL is different.
            var url = LocalCache.ActivityNoticeURL + "?v=" + TimeHelper.GetUnixTime();
            WWWSendManager.GetInstance().SendActivityNotice(this, url,
                delegate (string data)
                {
                    LocalCache.ActivityNoticeData = XUPorterJSON.MiniJSON.jsonDecode(data) as ArrayList;
                    ClientNotifier.GetInstance().NotifyAll(GameLogType.ClientMsg_RefreshActivityNoticePoint, null);
                });
        }
       

        // Same throttled drain as in mustImmSyncDataRequst, applied to listRedPointReqs.
        for (int yieidIndex = 0; yieidIndex <= 1000; yieidIndex++)
        {
            if (yieidIndex % requestDuration == 0)
            {
                var item = CollectionHelper.Get(listRedPointReqs, 0);
                if (item != null)
                {
                    ClientHelper.SendRequest(this, item.ReqType, item.vars);
                    listRedPointReqs.Remove(item);
                }
            }

            if (listRedPointReqs.Count == 0 || yieidIndex == 1000) { break; }
            yield return null;
        }
    }

    [Observer(GameLogType.GamerDailyRenew)]
    public void OnDailyRenew(GameEvent evt)
    {
        // Recorded before the resync so that a later day change found in OnRefreshServerTime does
        // not broadcast the renew a second time.
        hasReceiveDailyRenew = true;
        StartCoroutine(mustImmSyncDataRequst());
    }

    [Observer(GameLogType.GamerGainExp)]
    public void OnDataNotify(GameEvent evt)
    {
        //解锁玩家系统
        int newLevel = evt.GetInt(0);
        // A zero second argument ends handling before any unlock check.
        if (evt.GetInt(1) == 0) { return; }
        // The level before the gain is read from argument index 5. Each IsSystemJustUnlock call
        // compares it with newLevel, so only systems unlocked by this gain trigger their queries.
        int lastLevel = evt.GetInt(5);

        if (SystemLockHelper.IsSystemJustUnlock(SystemType.SignDaily, newLevel, lastLevel))
        {
            ClientHelper.SendRequest(this, GameRequestType.QuerySign);
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.Social, newLevel, lastLevel))
        {
            ClientHelper.SendRequest(this, GameRequestType.SocialFriendQuery);
            ClientHelper.SendRequest(this, GameRequestType.QueryMyRaidBossData);
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.Copy, newLevel, lastLevel))
        {
            ClientHelper.SendRequest(this, GameRequestType.CopyQuery);
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.Treasuremap, newLevel, lastLevel))
        {
            ClientHelper.SendRequest(this, GameRequestType.TreasuremapListQuery);
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.Rank, newLevel, lastLevel)) {
            RankCache.Instance.QueryLadder();
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.Arena, newLevel, lastLevel)) {
            ClientHelper.SendRequest(this, GameRequestType.ArenaQuery);
            var shopsource = SourceCache<ShopSource>.GetSourceList().Find(s => s.Type == ShopType.Arena);
            // Unlike redPointDataRequest, a missing arena shop does not skip the query here; shop
            // ID 0 is sent instead.
            var shopid = shopsource == null ? 0 : shopsource.ShopID;
            ClientHelper.SendRequest(this, GameRequestType.ShopQuery, shopid);
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.VoidTest, newLevel, lastLevel)) {
            VoidTestCache.Instance.Init(this);
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.Guild, newLevel, lastLevel)) {
            ClientHelper.SendRequest(this, GameRequestType.QueryLadder, LinqHelper.ToInt(LadderType.Guild));
        }
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.RaidBoss, newLevel, lastLevel)) {} 
        if (SystemLockHelper.IsSystemJustUnlock(SystemType.Dungeon, newLevel, lastLevel)) {} 
    }

    /// <summary>
    /// 处理全服信息里关卡通关状态刷新
    /// </summary>
    /// <param name="evt"></param>
    [Observer(GameLogType.CopyRenewHistory)]
    public void OnCopyHistoryRenew(GameEvent evt)
    {
        int copyId = evt.GetInt(0);
        // Same idea as OnDataNotify, but the unlock is triggered by clearing the given copy
        // instead of by gaining a level.
        if (SystemLockHelper.IsSystemJustUnlockByCopy(SystemType.DiceMap, copyId))
        {
            ClientHelper.SendRequest(this, GameRequestType.QueryMyDiceMapData);
        }
        if (SystemLockHelper.IsSystemJustUnlockByCopy(SystemType.Arena, copyId))
        {
            ClientHelper.SendRequest(this, GameRequestType.ArenaQuery);
            
            var shopsource = SourceCache<ShopSource>.GetSourceList().Find(s => s.Type == ShopType.Arena);
            var shopid = shopsource == null ? 0 : shopsource.ShopID;
            ClientHelper.SendRequest(this, GameRequestType.ShopQuery, shopid);
        }

        if (SystemLockHelper.IsSystemJustUnlockByCopy(SystemType.Wanted, copyId))
        {
            ClientHelper.SendRequest(this, GameRequestType.QueryDailyCopyList);
        }
    }

    [Observer(GameLogType.GamerInfoQuery)]
    public void OnGamerInfoQuery(GameEvent evt)
    {
        queryProductID();
    }

    private void queryProductID()
    {
        // The product list is requested for the cached charge channel every time gamer info is
        // queried.
        ClientHelper.SendRequest(this, GameRequestType.QueryProductIDList, LocalCache.ChargeChannel);
    }

    [Observer(GameLogType.RefreshServerTime)]
    public void OnRefreshServerTime(GameEvent evt)
    {
        // A calendar day has passed if the local-midnight dates differ by at least one day,
        // measured from the moment the app was paused; pauseTime is reset below so a later refresh
        // cannot count the same day change twice. With no pause pending there is nothing to decide.
        if (pauseTime == DateTime.MinValue)
        {
            return;
        }
        // Example: paused at 23:50 and resumed at 00:10 the next day. The two midnights are one
        // day apart, so this is a daily renew, even though only 20 minutes have passed.
        if ((DateTimeHelper.GetTodayZero(TimeHelper.Now) - DateTimeHelper.GetTodayZero(pauseTime)).TotalDays >= 1)
        {
            Logger.Log("DailyRenew!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
            bool isChangeMonth = false;
            bool isChangeWeek = false;
            if (DateTimeHelper.WeekOfMonth(pauseTime) != DateTimeHelper.WeekOfMonth(TimeHelper.Now))
            {
                isChangeWeek = true;
            }
            // The year is compared too, so that a pause spanning the same month of different years
            // still counts as a month change.
            if (pauseTime.Month != TimeHelper.Now.Month || pauseTime.Year != TimeHelper.Now.Year)
            {
                isChangeMonth = true;
            }
            // The week and month flags let FixDataManager reset weekly or monthly data along with
            // the daily data.
            FixDataManager.DailyRenew(LocalCache.Gamer, isChangeMonth, isChangeWeek);

            pauseTime = DateTime.MinValue;

            ClientNotifier.GetInstance().NotifyAll(GameLogType.GameCutIn_Client, null);
            // If no server renew has arrived, the renew is broadcast locally; that event is the
            // one OnDailyRenew observes. Otherwise only the data is resynced.
            if (!hasReceiveDailyRenew)
            {
                ClientNotifier.GetInstance().NotifyAll(GameLogType.GamerDailyRenew, null);
            }
            else
            {
                StartCoroutine(mustImmSyncDataRequst());
            }
            return;
        }
        // Without a day change, the same delay and logout thresholds as in OnApplicationPause
        // apply. A resync clears pauseTime only once it is certain to run.
        TimeSpan span = DateTime.Now - pauseTime;
        double totalMinutes = span.TotalMinutes;
        if (totalMinutes < GlobalVar.AppPauseDelayMinutes) { return; }
        if (totalMinutes >= GlobalVar.AppPauseLogoutMinutes) { ClientModule.QuitGamer(); return; }
        pauseTime = DateTime.MinValue;
        StartCoroutine(mustImmSyncDataRequst());
        ClientNotifier.GetInstance().NotifyAll(GameLogType.GameCutIn_Client, null);
    }

    [Observer(GameLogType.ReloginSuccess)]
    public void OnReloginSuccess(GameEvent evt)
    {
        // Server time is queried again after relogin only when a gamer ID is cached.
        if (LocalCache.Gamer.GamerID != "")
        {
            ClientHelper.SendRequest(this, GameRequestType.QueryServerTime);
        }
        
    }

    public void LoginGoogleSDKTagSuc(string token)
    {
        // The token itself is never logged; only whether it was null.
        Logger.Log("LoginGoogleSDKTagSuc: " + (token == null ? "null" : "<token>"));
        if (token == null)
        {
            return;
        }
        
        UIManager.HideLoading();

        // CacheSDKTag records which SDK tag the pending VisitorBind request was sent with.
        CacheSDKTag = "GG";
        ClientHelper.SendRequest(this, GameRequestType.VisitorBind, "GG", token, false);
    }

    /// <summary>
    /// 临时存储Sdk登录成功回调的Token
    /// </summary>
    /// <param name="token"></param>
    public void SaveTempLoginInfoCallback_Google(string token)
    {
        // Unlike the other login callbacks, this one hides the loading UI before the null check,
        // so a null token still closes it.
        UIManager.HideLoading();

        if (token == null)
        {
            return;
        }
        CacheSDKTag = "GG";
        ClientHelper.SendRequest(this, GameRequestType.VisitorBind, "GG", token, false);
    }
    
	public string CacheSDKTag = "";

    /// <summary>
    /// 处理IOSSdk登录回调, token = GameCenterID
    /// </summary>
    /// <param name="token"></param>
    public void LoginGameCenterSDKTagCallback(string token)
    {
        if (token == null)
        {
            return;
        }
        UIManager.HideLoading();

        CacheSDKTag = "GC";
        ClientHelper.SendRequest(this, GameRequestType.VisitorBind, "GC", token, false);
    }

    /// <summary>
    /// 当绑定的数据已经和别人绑定时
    /// </summary>
    /// <param name="evt"></param>
    [Observer(GameLogType.BindGamerOverride)]
    public void OnBindGamerOverride(GameEvent evt)
    {
        var loginName = (string)evt.getArgs()[0];
        var serverId = (int)evt.getArgs()[1];

        // The login name and server ID are read from the event, but only a fixed message is shown.
        UIManager.ShowTransMessage(this, "Msg_GamerCannotBind");
    }

    /// <summary>
    /// 绑定成功
    /// </summary>
    /// <param name="evt"></param>
    [Observer(GameLogType.BindGamer)]
    public void OnBindGamer(GameEvent evt)
    {
        Logger.Log("OnBindGamerInCustom");
        UIManager.ShowTransMessage(this, "Msg_ZHBDCG");
    }

    /// <summary>
    /// 清理数据
    /// </summary>
    public void Clear()
    {
        // Stops the per-second online-time counter started in OnGamerRefresh.
        TimerManager.RemoveTask(OnLoginTimeRefresh);
    }


    /// <summary>
    /// 刷新服务器自己的挂机奖励
    /// </summary>
    private void refreshAFKReward()
    {
        // Nothing is recalculated while no AFK copy is set.
        if (LocalCache.Gamer.PvEData.AFKData.CurrentAFKCopyID == 0) { return; }
        ClientHelper.SendRequest(this, GameRequestType.CalculateAFKValue);
    }

    [Observer(GameLogType.CopyAFKCopyIDChange)]
    [Observer(GameLogType.CopyHistoryQuery)]
    [Observer(GameLogType.CopyAFKValueCalculate)]
    public void OnCopyAFKValueCalculate(GameEvent evt)
    {
        // Any pending timeout is cancelled before a new one is scheduled. A burst of these three
        // events therefore leaves only one refresh, which runs CopyAFKCakculateCD after the last
        // event.
        TimerManager.RemoveTimeOutDo(refreshAFKReward);
        TimerManager.AddTimeOutDo(GlobalVar.CopyAFKCakculateCD, refreshAFKReward);
	}
}
