/*
 * Runs the client's network lifecycle on Unity's main thread. At startup it registers a handler in
 * GameClient for each incoming message type and binds itself to ClientNotifier. Each frame Update
 * runs actions queued from other threads, sends heartbeats, closes an expired cross-server socket,
 * logs and cleans unanswered requests every 10 seconds, processes incoming messages and drives
 * reconnect attempts. The Observer handlers at the end only record a ReloginStatus. Update acts on
 * that status in the next frame, and the dialog it shows returns to the login scene through
 * QuitGamer. LoadSource is a separate coroutine that initialises data subsystems in a fixed order
 * while advancing the loading bar.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Destiny;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;
using System.Linq;

///
/// 客户端模块
/// 
public class ClientModule : MonoBehaviour
{
    /// <summary>
    /// Pending reconnect or relogin outcome. It is set by the Observer handlers and by the third
    /// consecutive timeout in Update. Update reads it once per frame, acts on it, then resets it to
    /// None, so each status shows one dialog. If two events arrive before the next Update, only the
    /// later status is acted on.
    /// </summary>
    private ReloginStatus reloginStatus;
    /// <summary>
    /// Starts at construction time, so the first Update already passes the check and runs the
    /// unanswered-request cleanup. After that each cleanup pushes it 10 seconds ahead.
    /// </summary>
    private DateTime NextCleanClientTime = DateTime.Now;

    // 发送客户端心跳的时间
    private float _LastHearBeatTime = 0;
    // 上次心跳包发送时间（跨服服务器）
    private float _LastHeartBeatTime_CrossServer = 0;

    /// <summary>
    /// Fills GameClient's route table, keyed by message type, with the static Action&lt;Message&gt;
    /// handler to call for that type. StartInit calls it before binding, so routes exist before the
    /// first Update calls ProcessMessage. The handler's class does not always match the area the
    /// type name suggests. Examples: RefreshServerTime goes to GamerDispatcher, GamerGainVIPExp to
    /// VIPDispatcher, and GamerAddFashion to HeroDispatcher.
    /// </summary>
    public void InitializeDispatcherRouteTable()
    {
        // Every route, including this debug one, is registered on every run. No build symbol or
        // flag guards any of these calls.
        RenewRoute(GameLogType.DEBUG, DEBUGDispatcher.DEBUG);
        //收到成功信息
        RenewRoute(GameLogType.Success, CoreDispatcher.Success);
        //收到失败信息
        RenewRoute(GameLogType.Fail, CoreDispatcher.Fail);
        //收到权限有问题
        RenewRoute(GameLogType.InvalidAuthority, CoreDispatcher.InvalidAuthority);
        //通行证已经改变
        RenewRoute(GameLogType.Relogin, CoreDispatcher.Relogin);
        //登陆口令校验
        RenewRoute(GameLogType.LoginToken, CoreDispatcher.LoginToken);
        //Tick
        RenewRoute(GameLogType.Tick, CoreDispatcher.Tick);
        //服务器主动关闭信息
        RenewRoute(GameLogType.ServerReboot, CoreDispatcher.ServerReboot);
        //绑定游戏者（强制绑定）
        RenewRoute(GameLogType.BindGamerOverride, CoreDispatcher.BindGamerOverride);
        //绑定角色
        RenewRoute(GameLogType.BindGamer, CoreDispatcher.BindGamer);
        //充值获得
        RenewRoute(GameLogType.DepositGain, CoreDispatcher.DepositGain);
        //充值支付
        RenewRoute(GameLogType.DepositPay, CoreDispatcher.DepositPay);
        //更新任务目标
        RenewRoute(GameLogType.ObjectiveRenew, CoreDispatcher.ObjectiveRenew);
        //更新语言
        RenewRoute(GameLogType.LanguageUpdate, CoreDispatcher.LanguageUpdate);
        //更新服务器版本信息
        RenewRoute(GameLogType.ServerVersion, CoreDispatcher.ServerVersion);
        //重连成功
        RenewRoute(GameLogType.ReloginSuccess, CoreDispatcher.ReLoginSuccess);
        //设置日志模式
        RenewRoute(GameLogType.SetLogMode, CoreDispatcher.SetLogMode);
        //刷新全局变量
        RenewRoute(GameLogType.GlobalVar, CoreDispatcher.GlobalVarInfo);
        //刷新服务器时间
        RenewRoute(GameLogType.RefreshServerTime, GamerDispatcher.OnQueryServerTime);
        //游戏者每日刷新
        RenewRoute(GameLogType.GamerDailyRenew, CoreDispatcher.DailyRenew);
        //充值订单生成
        RenewRoute(GameLogType.PaymentCreated, CoreDispatcher.PaymentCreated);
        //支付完成
        RenewRoute(GameLogType.PaymentDone, CoreDispatcher.PaymentDone);

        //创建角色的请求
        RenewRoute(GameLogType.Create, GamerDispatcher.Create);
        //游戏角色已被创建
        RenewRoute(GameLogType.GamerCreated, GamerDispatcher.GamerCreated);
        //游戏者信息查询
        RenewRoute(GameLogType.GamerInfoQuery, GamerDispatcher.GamerInfoQuery);
        //游戏者获得经验
        RenewRoute(GameLogType.GamerGainExp, GamerDispatcher.GainExp);
        //游戏者修改名称
        RenewRoute(GameLogType.GamerChangeName, GamerDispatcher.ChangeNameReturn);
        //游戏者修改头像
        RenewRoute(GameLogType.GamerChangeAvtar, GamerDispatcher.ChangeAvtarReturn);
        //游戏者修改头像光环
        RenewRoute(GameLogType.GamerChangeAvtarAura, GamerDispatcher.ChangeAvtarAuraReturn);
        //游戏者阵形变化
        RenewRoute(GameLogType.GamerFormationRenew, GamerDispatcher.GamerFormationRenew);
        //游戏者升级
        RenewRoute(GameLogType.GamerGainVIPExp, VIPDispatcher.GamerGainVIPExp);
        //游戏者签到的查询
        RenewRoute(GameLogType.GamerSignQuery, GamerDispatcher.GamerSignQuery);
        //游戏者签到
        RenewRoute(GameLogType.GamerSign, GamerDispatcher.GamerSign);
        //战斗力改变
        RenewRoute(GameLogType.GamerFightingChange, GamerDispatcher.GamerFightingChange);
        //游戏币金币兑换
        RenewRoute(GameLogType.GamerBuyMoney, GamerDispatcher.GamerBuyMoney);
        //VIP充值历史查询
        RenewRoute(GameLogType.GamerVIPBuyRMBHistoryQuery, VIPDispatcher.OnChargeHistory);
        //游戏者购买历史
        RenewRoute(GameLogType.GamerVIPBuyHistoryQuery, VIPDispatcher.OnBuyVIPHistory);
        //游戏者购买月卡
        RenewRoute(GameLogType.GamerVIPCardBuy, VIPDispatcher.OnMonthVIPBuy);
        //游戏者增加头像
        RenewRoute(GameLogType.GamerAddAvatar, GamerDispatcher.GamerAddAvatar);
        //游戏者增加光环
        RenewRoute(GameLogType.GamerAddAura, GamerDispatcher.GamerAddAura);
        //游戏者基本信息查询
        RenewRoute(GameLogType.GamerSimpleDisplayQuery, GamerDispatcher.GamerSimpleDisplayQuery);
        //游戏者详细信息查询
        RenewRoute(GameLogType.GamerLicenceDisplayQuery, GamerDispatcher.GamerLicenceDisplayQuery);
        //领取奖励
        RenewRoute(GameLogType.GamerGainReward, GamerDispatcher.GamerGainReward);
        //VIP月卡信息更新
        RenewRoute(GameLogType.GamerVIPMonthCardRenew, VIPDispatcher.GamerVIPMonthCardRenew);
        //游戏者存钱罐刷新
        RenewRoute(GameLogType.GamerVIPSavingPotRenew, VIPDispatcher.GamerVIPSavingPotRenew);
        //游戏者VIPBuffer信息
        RenewRoute(GameLogType.GamerVIPCardBuffRenew, VIPDispatcher.GamerVIPCardBuffRenew);
        //游戏者在线奖励
        RenewRoute(GameLogType.GamerOnlineRewardGet, GamerDispatcher.GamerOnlineRewardGet);
        //游戏者增加时装
        RenewRoute(GameLogType.GamerAddFashion, HeroDispatcher.GamerAddFashion);
        //游戏者购买一次性礼包
        RenewRoute(GameLogType.GamerBuyOnceRMBGift, VIPDispatcher.GamerBuyOnceRMBGift);
        //游戏者移除时装
        RenewRoute(GameLogType.GamerFashionRemove, HeroDispatcher.GamerFashionRemove);
        //游戏者时装状态更新
        RenewRoute(GameLogType.GamerFashionRenew, HeroDispatcher.GamerFashionRenew);
        //操作时装新手选项
        RenewRoute(GameLogType.GamerToggleNovice, CoreDispatcher.GamerToogleNovice);
        //游戏者VIP信息改变
        RenewRoute(GameLogType.GamerVIPDataChange, VIPDispatcher.GamerVIPDataChange);
        //游戏者广告信息改变
        RenewRoute(GameLogType.GamerADPictureRenew, GamerDispatcher.GamerADPictureRenew);
        //客户端写游戏日志
        RenewRoute(GameLogType.GamerWriteClientLog, CoreDispatcher.GamerWriteClientLog);
        //客户端缓存的新手
        RenewRoute(GameLogType.GamerGetNoviceReward, CoreDispatcher.GamerGetNoviceReward);
        //补充未签到
        RenewRoute(GameLogType.GamerSignFill, GamerDispatcher.GamerSignFill);
        //服务器需要重定向
        RenewRoute(GameLogType.RedirectServer, GamerDispatcher.RedirectServer);
        
        //获取需要进行商品验证的商品ID列表
        RenewRoute(GameLogType.ProductIDListQuery, CoreDispatcher.ProductIDListQuery);

        //使用物品
        RenewRoute(GameLogType.ItemUse, ItemDispatcher.ItemUse);
        //锻造物品
        RenewRoute(GameLogType.ItemForge, ItemDispatcher.ItemForge);
        //使用后获得
        RenewRoute(GameLogType.ItemUseGain, ItemDispatcher.ItemUseGain);
        //购买包裹数量
        RenewRoute(GameLogType.ItemBagNumberBuy, ItemDispatcher.ItemBagNumberBuy);
        // Extra bag-capacity updates come as a single-change type and an all-change type. Both go
        // to ItemDispatcher handlers of the same name.
        RenewRoute(GameLogType.ItemBagExtraChange, ItemDispatcher.ItemBagExtraChange);
        RenewRoute(GameLogType.ItemBagExtraAllChange, ItemDispatcher.ItemBagExtraAllChange);
        //物品CD改变
        RenewRoute(GameLogType.ItemUseCDChange, ItemDispatcher.ItemUseCDChange);

        // Chat history queries and the daily chat-count update go to ChatDispatcher, as do the
        // live chat types registered just below.
        RenewRoute(GameLogType.ChatMessageQuery, ChatDispatcher.ChatMessageQuery);
        RenewRoute(GameLogType.ChatWhisperQuery, ChatDispatcher.ChatWhisperQuery);
        RenewRoute(GameLogType.ChatDailyTimesUpdate, ChatDispatcher.ChatDailyTimesUpdate);

        // Live chat traffic has separate types for public messages, whispers, sound messages and
        // whispers stored while offline. Each has its own ChatDispatcher handler.
        RenewRoute(GameLogType.ChatMessage, ChatDispatcher.ChatMessage);
        RenewRoute(GameLogType.ChatWhisper, ChatDispatcher.ChatWhisper);
        RenewRoute(GameLogType.ChatSoundMessage, ChatDispatcher.ChatSoundMessage);
        RenewRoute(GameLogType.ChatOfflineWhisper, ChatDispatcher.ChatOfflineWhisper);
        
        //军团操作
        RenewRoute(GameLogType.GuildCreate, GuildDispatcher.GuildCreate);
        // Join requests and member quits go to GuildDispatcher, the same class as the create route
        // above.
        RenewRoute(GameLogType.GuildJoinRequest, GuildDispatcher.GuildJoinRequest);
        RenewRoute(GameLogType.GuildGamerQuit, GuildDispatcher.GuildGamerQuit);

        // There are three guild lookups: the full list, the display list and a single guild. Each
        // has its own handler.
        RenewRoute(GameLogType.GuildListQuery, GuildDispatcher.GuildListQuery);
        RenewRoute(GameLogType.GuildDisplayListQuery, GuildDispatcher.GuildDisplayListQuery);
        RenewRoute(GameLogType.GuildQuery, GuildDispatcher.GuildQuery);

        //军团UI数据更新
        RenewRoute(GameLogType.GamerGuildDataUpdate, GuildDispatcher.GamerGuildDataUpdate);
        //军团审批增加成员
        RenewRoute(GameLogType.GuildApprovalJoin, GuildDispatcher.GuildApprovalJoin);
        // Officer-side guild management covers application list and removal, data changes,
        // dissolution, kicks, title and icon changes, and leader transfer. All of it routes to
        // GuildDispatcher.
        RenewRoute(GameLogType.GuildApplyListQuery, GuildDispatcher.GuildApplyListQuery);
        RenewRoute(GameLogType.GuildApplyRemove, GuildDispatcher.GuildApplyRemove);
        RenewRoute(GameLogType.GuildDataChange, GuildDispatcher.GuildDataChange);
        RenewRoute(GameLogType.GuildDissolve, GuildDispatcher.GuildDissolve);
        RenewRoute(GameLogType.GuildKick, GuildDispatcher.GuildKick);
        RenewRoute(GameLogType.GuildTitleChange, GuildDispatcher.GuildTitleChange);
        RenewRoute(GameLogType.GuildIconChange, GuildDispatcher.GuildIconChange);
        RenewRoute(GameLogType.GuildLeaderTransfer, GuildDispatcher.GuildLeaderTransfer);
        //军团官员忽略申请
        RenewRoute(GameLogType.GuildRefuseMyApply, GuildDispatcher.GuildRefuseMyApply);
        
        // GuildGive has its own handler, separate from the donation routes below.
        RenewRoute(GameLogType.GuildGive, GuildDispatcher.GuildGive);

        // Member list and member display queries for a guild.
        RenewRoute(GameLogType.GuildGamerList, GuildDispatcher.GuildGamerList);
        RenewRoute(GameLogType.GuildGamerDisplayQuery, GuildDispatcher.GuildGamerDisplayQuery);

        //军团事件查询
        RenewRoute(GameLogType.GuildEventQuery, GuildDispatcher.GuildEventQuery);

        //捐献代币
        RenewRoute(GameLogType.GuildGamerDonate, GuildDispatcher.GuildGamerDonate);
        //捐献时添加军团经验值
        RenewRoute(GameLogType.Guild_GainExp, GuildDispatcher.Guild_GainExp);
        //实时更新捐献数量
        RenewRoute(GameLogType.GuildWant, GuildDispatcher.GuildWant);

        // The underscore-named Guild_ types are enum members distinct from the similarly named
        // ones above. For example, Guild_Want and GuildWant each have their own GuildDispatcher
        // handler.
        RenewRoute(GameLogType.Guild_MemberLeave, GuildDispatcher.Guild_MemberLeave);
        RenewRoute(GameLogType.Guild_MemberTitleChange, GuildDispatcher.Guild_MemberTitleChange);
        RenewRoute(GameLogType.Guild_Want, GuildDispatcher.Guild_Want);
        RenewRoute(GameLogType.Guild_MemberAdd, GuildDispatcher.Guild_MemberAdd);
        //军团BOSS挑战次数变化
        RenewRoute(GameLogType.Guild_BossRenew, GuildDispatcher.Guild_BossRenew);
        //军团次数自动刷新（0点）
        RenewRoute(GameLogType.GuildPointAutoRenew, GuildDispatcher.GuildPointAutoRenew);
        //军团消息分享
        RenewRoute(GameLogType.Guild_MessageRefresh, GuildDispatcher.GuildMessageRefresh);
        //军团进攻分享
        RenewRoute(GameLogType.Guild_ReplayShare, GuildDispatcher.GuildReplayShare);
        //捐献次数重置
        RenewRoute(GameLogType.GuildGamerDonationRenew, GuildDispatcher.GuildGamerDonationRenew);
        //科技树
        RenewRoute(GameLogType.GuildTechLearn, GuildDispatcher.GuildTechLearn);
        // Relearning a guild technology uses its own handler, separate from GuildTechLearn.
        RenewRoute(GameLogType.GuildTechRelearn, GuildDispatcher.GuildTechRelearn);

        //我创建的BOSS
        RenewRoute(GameLogType.RaidBossMyCreateQuery, RaidBossDispatcher.RaidBossMyCreateQuery);
        //BOSS房间列表
        RenewRoute(GameLogType.RaidBossQuery, RaidBossDispatcher.RaidBossQuery);
        //收到BOSS邀请
        RenewRoute(GameLogType.RaidBossReceiveInvite, RaidBossDispatcher.RaidBossReceiveInvite);
        //全服发出的BOSS挑战请求
        RenewRoute(GameLogType.RaidBossGlobalInvite, RaidBossDispatcher.RaidBossGlobalInvite);
        //已收到的BOSS请求
        RenewRoute(GameLogType.RaidBossInviteMeQuery, RaidBossDispatcher.RaidBossInviteMeQuery);
        //Boss简单信息查询
        RenewRoute(GameLogType.RaidBossSimpleDisplayQuery, RaidBossDispatcher.RaidBossSimpleDisplayQuery);
        //Boss单机开始
        RenewRoute(GameLogType.RaidBossSingleStart, RaidBossDispatcher.RaidBossSingleStart);
        //进入Boss战
        RenewRoute(GameLogType.RaidBossEnter, RaidBossDispatcher.RaidBossEnter);
        //战斗结束
        RenewRoute(GameLogType.RaidBossBattleFinish, RaidBossDispatcher.RaidBossBattleFinish);

        //活动Boss查询
        RenewRoute(GameLogType.RaidBossActivityQuery, RaidBossDispatcher.RaidBossActivityQuery);
        // The activity boss list and a single activity boss use separate query types and handlers.
        RenewRoute(GameLogType.RaidBossActivityBossQuery, RaidBossDispatcher.RaidBossActivityBossQuery);
        //发出挑战邀请成功
        RenewRoute(GameLogType.RaidBossInviteFriendSuccess, RaidBossDispatcher.RaidBossInviteFriendSuccess);
        // Global invite success pairs with the friend invite success route just above.
        RenewRoute(GameLogType.RaidBossInviteGlobalSuccess, RaidBossDispatcher.RaidBossInviteGlobalSuccess);
        //我的Boss资料
        RenewRoute(GameLogType.RaidBossMyDataQuery, RaidBossDispatcher.RaidBossMyDataQuery);
        //开启boss成功
        RenewRoute(GameLogType.RaidBossOpenSuccess, RaidBossDispatcher.RaidBossOpenSuccess);
        //Boss币商店
        RenewRoute(GameLogType.RaidBossActivityShopQuery, RaidBossDispatcher.RaidBossActivityShopQuery);
        // Buying from the boss-coin shop; the shop listing itself is the query just above.
        RenewRoute(GameLogType.RaidBossShopBuyItem, RaidBossDispatcher.RaidBossShopBuyItem);
        //Boss货币查询
        RenewRoute(GameLogType.RaidBossCoinQuery, RaidBossDispatcher.RaidBossCoinQuery);

        // Opening a guild raid boss is a guild action, but its handler is in RaidBossDispatcher.
        RenewRoute(GameLogType.GuildRaidBossOpen, RaidBossDispatcher.GuildRaidBossOpen);

        // The remaining raid-boss routes cover reward queries, guild opening requirements, kill
        // records, challenge results, searches and single-player attempt counts. All go to
        // RaidBossDispatcher.
        RenewRoute(GameLogType.RaidBossBattleRewardQuery, RaidBossDispatcher.RaidBossBattleRewardQuery);

        RenewRoute(GameLogType.RaidBossGuildOpenRequireQuery, RaidBossDispatcher.RaidBossGuildOpenRequireQuery);

        RenewRoute(GameLogType.RaidBossKillRecordRenew, RaidBossDispatcher.RaidBossKillRecordRenew);

        RenewRoute(GameLogType.RaidBossChallengeResultRenew, RaidBossDispatcher.RaidBossChallengeResultRenew);

        RenewRoute(GameLogType.RaidBossSearch, RaidBossDispatcher.RaidBossSearch);

        RenewRoute(GameLogType.RaidBossSingleTimesQuery, RaidBossDispatcher.RaidBossSingleTimesQuery);

        //获取好友列表
        RenewRoute(GameLogType.SocialFriendListQuery, SocialDispatcher.SocialFriendListQuery);
        //获取好友基本信息
        RenewRoute(GameLogType.SocialFriendBase, SocialDispatcher.SocialFriendBase);
        //添加好友
        RenewRoute(GameLogType.SocialFriendAdd, SocialDispatcher.SocialFriendAdd);
        //接受好友
        RenewRoute(GameLogType.SocialFriendAccept, SocialDispatcher.SocialFriendAccept);
        //拒绝好友请求
        RenewRoute(GameLogType.SocialFriendDecline, SocialDispatcher.SocialFriendDecline);
        //删除好友
        RenewRoute(GameLogType.SocialFriendRemove, SocialDispatcher.SocialFriendRemove);
        //赠送礼物
        RenewRoute(GameLogType.SocialGiftSend, SocialDispatcher.SocialGiftSend);
        //推荐好友
        RenewRoute(GameLogType.SocialAdvanceFriendQuery, SocialDispatcher.SocialAdvanceFriendQuery);
        //好友英雄
        RenewRoute(GameLogType.SocialFriendHeroQuery, SocialDispatcher.SocialFriendHeroQuery);
        //好友查询
        RenewRoute(GameLogType.SocialFriendSearch, SocialDispatcher.SocialFriendSearch);
        //全部接受好友
        RenewRoute(GameLogType.SocialFriendAcceptAll, SocialDispatcher.SocialFriendAcceptAll);

        // Clearing pending friend applications, paired with the accept-all route above.
        RenewRoute(GameLogType.SocialApplyClear, SocialDispatcher.SocialApplyClear);

        // Friend-point sending and accepting, and below them the chest reward and balance change,
        // all route to SocialDispatcher.
        RenewRoute(GameLogType.SocialFriendPointSend, SocialDispatcher.SocialFriendPointSend);
        RenewRoute(GameLogType.SocialAcceptFriendPoint, SocialDispatcher.SocialAcceptFriendPoint);

        RenewRoute(GameLogType.SocialFriendPointChestReward, SocialDispatcher.SocialFriendPointChestReward);
        RenewRoute(GameLogType.SocialFriendPointChange, SocialDispatcher.SocialFriendPointChange);

        //装备背包改变
        RenewRoute(GameLogType.EquipBagChange, EquipDispatcher.EquipBagChange);
        //装备等级提升
        RenewRoute(GameLogType.EquipPowerUp, EquipDispatcher.EquipPowerUp);
        //装备左提升
        RenewRoute(GameLogType.EquipStarUp, EquipDispatcher.EquipStarUp);
        //穿戴装备
        RenewRoute(GameLogType.ItemEquip, EquipDispatcher.ItemEquip);
        //"卸下装备
        RenewRoute(GameLogType.EquipUnEquip, EquipDispatcher.EquipUnEquip);
        //卸下所有装备
        RenewRoute(GameLogType.EquipUnEquipAll, EquipDispatcher.EquipUnEquipAll);
        //穿上装备
        RenewRoute(GameLogType.EquipAll, EquipDispatcher.EquipAll);
        //装备打造信息更新
        RenewRoute(GameLogType.EquipeRecastRecordRenew, EquipDispatcher.EquipeRecastRecordRenew);
        //重铸装备
        RenewRoute(GameLogType.EquipRecast, EquipDispatcher.EquipRecast);

        //英雄信息详情查询
        RenewRoute(GameLogType.HeroDetailQuery, HeroDispatcher.HeroDetailQuery);
        //英雄升星
        RenewRoute(GameLogType.HeroUpgradeStar, HeroDispatcher.HeroUpgradeStar);
        //英雄背包购买
        RenewRoute(GameLogType.HeroBagBuy, HeroDispatcher.HeroBagBuy);
        //查询英雄技能列表
        RenewRoute(GameLogType.HeroUpgradeAbilityList, HeroDispatcher.HeroUpgradeAbilityList);
        //觉醒
        RenewRoute(GameLogType.HeroAwaken, HeroDispatcher.HeroAwaken);
        //"移除英雄
        RenewRoute(GameLogType.HeroRemove, HeroDispatcher.HeroRemove);
        // Removing a list of heroes uses a separate type from HeroRemove, which handles a single
        // hero.
        RenewRoute(GameLogType.HeroRemoveList, HeroDispatcher.HeroRemoveList);
        //"锁定英雄
        RenewRoute(GameLogType.HeroLocked, HeroDispatcher.HeroLocked);
        //突破等级
        RenewRoute(GameLogType.HeroBreakThrough, HeroDispatcher.HeroBreakThrough);
        //英雄突破记录改变
        RenewRoute(GameLogType.HeroMasterRecordRenew, HeroDispatcher.HeroMasterRecordRenew);
        //获得新英雄
        RenewRoute(GameLogType.HeroAdd, HeroDispatcher.HeroAdd);
        //英雄获得经验
        RenewRoute(GameLogType.HeroGainExp, HeroDispatcher.HeroGainExp);
        //英雄战斗力改变
        RenewRoute(GameLogType.HeroFightingChange, HeroDispatcher.HeroFightingChange);
        //英雄技能升级
        RenewRoute(GameLogType.HeroUpgradeAbility, HeroDispatcher.HeroAbilityUpgrade);
        //英雄装备升级
        RenewRoute(GameLogType.HeroEquipUpgrade, HeroDispatcher.HeroEquipUpgrade);
        //英雄技能改变
        RenewRoute(GameLogType.HeroAbilityChange, HeroDispatcher.HeroAbilityChange);
        //吃经验药自动周转
        RenewRoute(GameLogType.HeroAutoEatExpItem, HeroDispatcher.HeroAutoEatExpItem);
        //装备附魔
        RenewRoute(GameLogType.HeroEquipEnchant, HeroDispatcher.HeroEquipEnchant);
        //附魔选择
        RenewRoute(GameLogType.HeroEquipEnchantChoose, HeroDispatcher.HeroEquipEnchantChoose);
        //英雄学习技能
        RenewRoute(GameLogType.HeroLearnAbility, HeroDispatcher.HeroLearnAbility);
        //时装状态更新
        RenewRoute(GameLogType.HeroFashionRenew, HeroDispatcher.HeroFashionRenew);
        // Updates to which hero notices are ignored go to HeroDispatcher.
        RenewRoute(GameLogType.HeroIgnoreNoticeRenew, HeroDispatcher.HeroIgnoreNoticeRenew);
        //英雄装备改造
        RenewRoute(GameLogType.HeroEquipRemould, HeroDispatcher.HeroEquipRemould);

        //魔晶背包改变
        RenewRoute(GameLogType.MoJingBagChange, MoJingDispatcher.MoJingBagChange);
        // Moving crystal items onto a hero is a separate type from the bag change above.
        RenewRoute(GameLogType.MoJingHeroChange, MoJingDispatcher.MoJingHeroChange);
        //魔晶信息刷新
        RenewRoute(GameLogType.MoJingRenew, MoJingDispatcher.MoJingRenew);
        //魔晶购买背包
        RenewRoute(GameLogType.MoJingBuyBag, MoJingDispatcher.MoJingBuyBag);
        //魔晶转化
        RenewRoute(GameLogType.MoJingForge, MoJingDispatcher.MoJingForge);
        //领取待领取的奖励
        RenewRoute(GameLogType.GamerLimitTimeRewardGet, GamerDispatcher.GamerLimitTimeRewardGet);
        //待领取的奖励
        RenewRoute(GameLogType.GamerLimitTimeRewardQuery, GamerDispatcher.GamerLimitTimeRewardQuery);

        //任务完成
        RenewRoute(GameLogType.QuestComplete, QuestDispatcher.QuestComplete);
        // Quest acceptance pairs with QuestComplete in QuestDispatcher.
        RenewRoute(GameLogType.QuestAccept, QuestDispatcher.QuestAccept);
        //章节刷新
        RenewRoute(GameLogType.QuestChapterRenew, QuestDispatcher.QuestChapterRenew);
        //成就自动完成
        RenewRoute(GameLogType.QuestAchievemtnAutoComplete, QuestDispatcher.QuestAchievemtnAutoComplete);
        //新手任务同步
        RenewRoute(GameLogType.QuestDataSync, QuestDispatcher.QuestDataSync);

        //查询商店
        RenewRoute(GameLogType.ShopQuery, ShopDispatcher.ShopQuery);
        //购物
        RenewRoute(GameLogType.ShopBuyItem, ShopDispatcher.ShopBuyItem);
        //刷新
        RenewRoute(GameLogType.ShopRefresh, ShopDispatcher.ShopRefresh);
        //批量领取所有装备制作造成的物品变化
        RenewRoute(GameLogType.ShopGetAllBuyReward, ShopDispatcher.ShopGetAllBuyReward);
        //更新商店限时物品的购买历史
        RenewRoute(GameLogType.ShopBuyHistoryRenew, ShopDispatcher.ShopBuyHistoryRenew);

        //宠物信息查询
        RenewRoute(GameLogType.PetQuery, PetDispatcher.PetQuery);
        //获取宠物
        RenewRoute(GameLogType.PetAdd, PetDispatcher.PetAdd);
        //投喂宠物
        RenewRoute(GameLogType.PetFeed, PetDispatcher.PetFeed);
        //宠物获得经验
        RenewRoute(GameLogType.PetGainExp, PetDispatcher.PetGainExp);
        //宠物战斗力改变
        RenewRoute(GameLogType.PetFightingChange, PetDispatcher.PetFightingChange);
        // Pet stone updates come in two forms: stones on the pet and stones in the bag. Both go to
        // PetDispatcher, as do the suit and stone-configuration routes that follow.
        RenewRoute(GameLogType.PetStoneRenew, PetDispatcher.PetStoneRenew);
        RenewRoute(GameLogType.PetBagStoneRenew, PetDispatcher.PetBagStoneRenew);
        //宠物符文更新
        RenewRoute(GameLogType.PetRuneRenew, PetDispatcher.PetRuneRenew);
        // Changing the pet's current suit.
        RenewRoute(GameLogType.PetCurrentSuitChange, PetDispatcher.PetCurrentSuitChange);
        //应用宝石配置
        RenewRoute(GameLogType.PetApplyStoneConfig, PetDispatcher.PetApplyStoneConfig);
        // Stone configurations can be bought, switched, have their stones updated and be
        // auto-equipped. Each step has its own PetDispatcher handler.
        RenewRoute(GameLogType.PetBuyStoneConfig, PetDispatcher.PetBuyStoneConfig);
        RenewRoute(GameLogType.PetConfigChange, PetDispatcher.PetConfigChange);
        RenewRoute(GameLogType.PetConfigStoneRenew, PetDispatcher.PetConfigStoneRenew);
        RenewRoute(GameLogType.PetStoneAutoEquip, PetDispatcher.PetStoneAutoEquip);
        // Pet reset uses its own handler.
        RenewRoute(GameLogType.PetReset, PetDispatcher.PetReset);

        // Mailbox traffic goes to MailDispatcher. MailReceiveAll is the exception in naming: its
        // handler is MailAllReceive, with the words reversed.
        RenewRoute(GameLogType.MailListQuery, MailDispatcher.MailListQuery);
        RenewRoute(GameLogType.MailRead, MailDispatcher.MailRead);
        RenewRoute(GameLogType.MailGetReward, MailDispatcher.MailGetReward);
        RenewRoute(GameLogType.MailListDelete, MailDispatcher.MailListDelete);
        RenewRoute(GameLogType.MailListAdd, MailDispatcher.MailListAdd);
        RenewRoute(GameLogType.MailReceiveAll, MailDispatcher.MailAllReceive);

        // Notice update, query and removal all route to NoticeDispatcher.
        RenewRoute(GameLogType.NoticeRenew, NoticeDispatcher.NoticeRenew);
        RenewRoute(GameLogType.NoticeQuery, NoticeDispatcher.NoticeQuery);
        RenewRoute(GameLogType.NoticeRemove, NoticeDispatcher.NoticeRemove);

        //查询奖池信息
        RenewRoute(GameLogType.LotteryQuery, LotteryDispatcher.LotteryQuery);
        //抽奖
        RenewRoute(GameLogType.LotteryDraw, LotteryDispatcher.LotteryDraw);
        //商店兑换
        RenewRoute(GameLogType.LotteryExchange, LotteryDispatcher.LotteryExchange);
        //更新抽奖累计获得的大奖积分
        RenewRoute(GameLogType.LotteryBigScoreRenew, LotteryDispatcher.LotteryBigScoreRenew);
        //循环兑换
        RenewRoute(GameLogType.LotteryLoopExchange, LotteryDispatcher.LotteryLoopExchange);
        //WIKI信息查询
        RenewRoute(GameLogType.WikiQuery, WikiDispatcher.WikiQuery);
        //WIKI信息改变
        RenewRoute(GameLogType.WikiChange, WikiDispatcher.WikiChange);

        //每日限时活动信息
        RenewRoute(GameLogType.DailyActivityQuery, DailyActivityDispatcher.DailyActivityQuery);
        // Daily activity reward, daily buff, quest completion and final reward updates all go to
        // DailyActivityDispatcher.
        RenewRoute(GameLogType.DailyActivityRewardRenew, DailyActivityDispatcher.DailyActivityRewardRenew);
        RenewRoute(GameLogType.DailyActivityDailyBuffRenew, DailyActivityDispatcher.DailyActivityDailyBuffRenew);
        RenewRoute(GameLogType.DailyActivityQuestComplete, DailyActivityDispatcher.DailyActivityQuestComplete);
        RenewRoute(GameLogType.DailyActivityGetFinalReward, DailyActivityDispatcher.DailyActivityGetFinalReward);

        //战斗验证
        RenewRoute(GameLogType.BattleVerification, BattleVerificationDispatch.Verification);
        // Battle record types use the BattleRecordDispatch class. The type names end in Query,
        // Save and Load, while the handler names begin with those verbs.
        RenewRoute(GameLogType.BattleRecordQuery, BattleRecordDispatch.QueryBattleRecord);
        RenewRoute(GameLogType.BattleRecordSave, BattleRecordDispatch.SaveBattleRecord);
        RenewRoute(GameLogType.BattleRecordLoad, BattleRecordDispatch.LoadBattleRecord);
        //VIP竞技场
        RenewRoute(GameLogType.ArenaQuery, ArenaDispatcher.ArenaQuery);
        // Arena opponent refresh, challenge and opponent-not-found messages, followed by result,
        // sync and counter updates, all go to ArenaDispatcher. The arena rank query is the
        // exception and is routed further down.
        RenewRoute(GameLogType.ArenaRefreshOpponent, ArenaDispatcher.ArenaRefreshOpponent);
        RenewRoute(GameLogType.ArenaChallenge, ArenaDispatcher.ArenaChallenge);
        RenewRoute(GameLogType.ArenaOpponentNoFound, ArenaDispatcher.ArenaOpponentNoFound);

        RenewRoute(GameLogType.ArenaChallengeResult, ArenaDispatcher.ArenaChallengeResult);
        RenewRoute(GameLogType.ArenaSyncSuccess, ArenaDispatcher.ArenaSyncSuccess);
        RenewRoute(GameLogType.ArenaChallengeTimesChange, ArenaDispatcher.ArenaChallengeTimesChange);
        RenewRoute(GameLogType.ArenaDailyBuyTimesChange, ArenaDispatcher.ArenaDailyBuyTimesChange);
        RenewRoute(GameLogType.ArenaDefenceChange, ArenaDispatcher.ArenaDefenceChange);

        //关卡历史信息更新
        RenewRoute(GameLogType.CopyHistoryQuery, CopyDispatcher.CopyHistoryQuery);
        //进入关卡
        RenewRoute(GameLogType.CopyEnter, CopyDispatcher.CopyEnter);
        //副本历史记录
        RenewRoute(GameLogType.CopyRenewHistory, CopyDispatcher.CopyRenewHistory);

        //战斗最终结果
        RenewRoute(GameLogType.CopyFinalResult, CopyDispatcher.CopyFinalResult);
        // AFK reward collection, value calculation, copy switch and quick completion are handled
        // by CopyDispatcher, next to the copy result route.
        RenewRoute(GameLogType.CopyAFKGetValueReward, CopyDispatcher.CopyAFKGetValueReward);
        RenewRoute(GameLogType.CopyAFKValueCalculate, CopyDispatcher.CopyAFKValueCalculate);
        RenewRoute(GameLogType.CopyAFKCopyIDChange, CopyDispatcher.CopyAFKCopyIDChange);
        RenewRoute(GameLogType.CopyAFKQuickComplete, CopyDispatcher.CopyAFKQuickComplete);

        // A debug hero-attribute check is registered like a normal route, alongside the DEBUG
        // route at the top.
        RenewRoute(GameLogType.DEBUG_HeroTest, DEBUGDispatcher.CheckHeroAttriute);

        //增加增加奖励
        RenewRoute(GameLogType.RewardAdd, RewardDispatcher.AddReward);
        //移除奖励
        RenewRoute(GameLogType.RewardRemove, RewardDispatcher.RemoveReward);
        //奖励历史查询
        RenewRoute(GameLogType.RewardHistoryQuery, RewardDispatcher.QuestRewardHistory);
        //新增奖励历史记录
        RenewRoute(GameLogType.RewardHistoryAdd, RewardDispatcher.AddRewardHistory);
        //奖励获得
        RenewRoute(GameLogType.RewardGet, RewardDispatcher.GetReward);
        //奖励历史记录移除
        RenewRoute(GameLogType.RewardRemove_UniqueID, RewardDispatcher.RewardRemove_UniqueID);

        // Both the licence query and the gamer name query go to VentureLicenceDispatcher.
        RenewRoute(GameLogType.VentureLicenceQuery, VentureLicenceDispatcher.VentureLicenceQuery);
        RenewRoute(GameLogType.GamerNameQuery, VentureLicenceDispatcher.GamerNameQuery);

        //充值金额排行榜
        RenewRoute(GameLogType.LadderQuery_ChargeRMB, LadderDispatcher.ChargeLaderQuery);
        //消费金额排行榜
        RenewRoute(GameLogType.LadderQuery_ConsumeRMB, LadderDispatcher.ConsumeLaderQuery);
        //等级排行榜
        RenewRoute(GameLogType.LadderQuery_Level, LadderDispatcher.LevelLaderQuery);
        //章节排行榜
        RenewRoute(GameLogType.LadderQuery_AdventureChapter, LadderDispatcher.ChapterOrderLadderQuery);
        //战力排行榜
        RenewRoute(GameLogType.LadderQuery_HeroWiki, LadderDispatcher.HeroWikiLaderQuery);
        //魂晶排行奖
        RenewRoute(GameLogType.LadderQuery_Strength, LadderDispatcher.StrengthLaderQuery);
        // Guild, trial and stone-number rankings, like the other ladder queries here, go to
        // LadderDispatcher.
        RenewRoute(GameLogType.LadderQuery_Guild, LadderDispatcher.GuildLaderQuery);
        RenewRoute(GameLogType.LadderQuery_VoidTest, LadderDispatcher.VoidLaderQuery);
        RenewRoute(GameLogType.LadderQuery_StoneNumber, LadderDispatcher.StoneNumberQuery);
        //世界排行榜查询
        RenewRoute(GameLogType.LadderQuery_RankingLadder, LadderDispatcher.RankingLadderQuery);
        // The arena rank query is served by LadderDispatcher, not ArenaDispatcher.
        RenewRoute(GameLogType.ArenaQueryRank, LadderDispatcher.ArenaQueryRank);
        //排行榜查询
        RenewRoute(GameLogType.LadderQuery_Lottery, LadderDispatcher.LadderQuery_Lottery);
        //我的排行
        RenewRoute(GameLogType.LadderMyRankQuery, LadderDispatcher.LadderMyRankQuery);

        // Raid boss, ten-star hero, pet level and raid boss search rankings, each with its own
        // LadderDispatcher handler.
        RenewRoute(GameLogType.LadderQuery_RaidBoss, LadderDispatcher.LadderQuery_RaidBoss);

        RenewRoute(GameLogType.LadderQuery_TenStarHero, LadderDispatcher.LadderQuery_TenStarHero);

        RenewRoute(GameLogType.LadderQuery_PetLevel, LadderDispatcher.LadderQuery_PetLevel);

        RenewRoute(GameLogType.LadderQuery_SearchRaidBoss, LadderDispatcher.LadderQuery_SearchRaidBoss);

        //7日内查询
        RenewRoute(GameLogType.FiveDaysQuestQuery, GamerDispatcher.FiveDaysQuestQuery);
        //7日内领取奖励
        RenewRoute(GameLogType.FiveDaysQuestReward, GamerDispatcher.FiveDaysQuestReward);

        //特殊活动
        RenewRoute(GameLogType.SpecialActivityListQuery, SpecialActivityDispatcher.SpecialActivityListQuery);
        // A single special activity and its VIP item list use separate query types from the
        // activity list above.
        RenewRoute(GameLogType.SpecialActivityQuery, SpecialActivityDispatcher.SpecialActivityQuery);
        RenewRoute(GameLogType.SpecialActivityBuyVIPItemListQuery, SpecialActivityDispatcher.SpecialActivityBuyVIPItemListQuery);

        // Loop rewards and the special activity data query are also handled by
        // SpecialActivityDispatcher.
        RenewRoute(GameLogType.LoopRewardQuery, SpecialActivityDispatcher.LoopRewardQuery);
        RenewRoute(GameLogType.LoopRewardGet, SpecialActivityDispatcher.LoopRewardGet);
        RenewRoute(GameLogType.SpecialActivityDataQuery, SpecialActivityDispatcher.SpecialActivityDataQuery);

        //虚空试炼事件
        RenewRoute(GameLogType.VoidTestQuery, VoidTestDispatcher.VoidTestQuery);
        // The remaining void trial routes, from ranking to jumps, all go to VoidTestDispatcher.
        // Each type has a handler of the same name.
        RenewRoute(GameLogType.VoidTestRankQuery, VoidTestDispatcher.VoidTestRankQuery);
        RenewRoute(GameLogType.VoidTestGoToNext, VoidTestDispatcher.VoidTestGoToNext);
        //虚空试炼硬币改变
        RenewRoute(GameLogType.VoidTestCoinChange, VoidTestDispatcher.VoidTestCoinChange);
        RenewRoute(GameLogType.VoidTestChestOpen, VoidTestDispatcher.VoidTestChestOpen);
        RenewRoute(GameLogType.VoidTestBuffBuy, VoidTestDispatcher.VoidTestBuffBuy);
        RenewRoute(GameLogType.VoidTestChallenge, VoidTestDispatcher.VoidTestChallenge);
        RenewRoute(GameLogType.VoidTestCurrentRenew, VoidTestDispatcher.VoidTestCurrentRenew);
        RenewRoute(GameLogType.VoidTestEnemyWeak, VoidTestDispatcher.VoidTestEnemyWeak);
        RenewRoute(GameLogType.VoidTestFreeJumpFloor, VoidTestDispatcher.VoidTestFreeJumpFloor);
        RenewRoute(GameLogType.VoidTestJump, VoidTestDispatcher.VoidTestJump);
        //虚空试炼每日奖励
        RenewRoute(GameLogType.VoidTestDailyReward, VoidTestDispatcher.VoidTestDailyReward);
        //虚空试炼体力刷新
        RenewRoute(GameLogType.VoidTestEnergyQuery, VoidTestDispatcher.VoidTestEnergyQuery);

        //手机绑定请求验证码成功
        RenewRoute(GameLogType.MobileBindGetVerifySuccess, VeldeLioDispatcher.MobileBindGetVerifySuccess);
        //手机绑定成功
        RenewRoute(GameLogType.MobileBindSuccess, VeldeLioDispatcher.MobileBindSuccess);
        
        // Level investment purchase and reward collection, and the special shop routes that
        // follow, are handled by VeldeLioDispatcher.
        RenewRoute(GameLogType.LevelInvestmentBought, VeldeLioDispatcher.LevelInvestmentBought);
        RenewRoute(GameLogType.LevelInvestmentGetReward, VeldeLioDispatcher.LevelInvestmentGetReward);

        RenewRoute(GameLogType.SpecialShopQuery, VeldeLioDispatcher.SpecialShopQuery);
        RenewRoute(GameLogType.SpecialShopHistoryRenew, VeldeLioDispatcher.SpecialShopHistoryRenew);
        RenewRoute(GameLogType.SpecialShopBuySuccess, VeldeLioDispatcher.SpecialShopBuySuccess);
        RenewRoute(GameLogType.SpecialShopLimitListQuery, VeldeLioDispatcher.SpecialShopLimitListQuery);
        RenewRoute(GameLogType.SpecialShopLimitTrigger, VeldeLioDispatcher.SpecialShopLimitTrigger);
        //限时特卖栏数据刷新
        RenewRoute(GameLogType.SpecialShopLimitDataRenew, VeldeLioDispatcher.SpecialShopLimitDataRenew);
        
        // Adventure guide history and quest completion.
        RenewRoute(GameLogType.AdventureGuideHistoryRenew, AdventureGuideDispatcher.AdventureGuideHistoryRenew);
        RenewRoute(GameLogType.AdventureGuideQuestFinish, AdventureGuideDispatcher.AdventureGuideQuestFinish);
        
        // Query and result for RMBBuyRMB, each with its own handler in RMBBuyRMBDispatcher.
        RenewRoute(GameLogType.RMBBuyRMBQuery, RMBBuyRMBDispatcher.RMBBuyRMBQuery);
        RenewRoute(GameLogType.RMBBuyRMBResult, RMBBuyRMBDispatcher.RMBBuyRMBResult);

        // ExtraAFKDropQuery goes to SpecialActivityDispatcher, not to CopyDispatcher, which takes
        // the other AFK routes. SciamachyEnter is the only route to HeadquaterDispatcher.
        RenewRoute(GameLogType.ExtraAFKDropQuery, SpecialActivityDispatcher.ExtraAFKDropQuery);
        RenewRoute(GameLogType.SciamachyEnter, HeadquaterDispatcher.SciamachyEnter);

        // Daily copy query, entry, history and reset are handled by DailyCopyDispatcher.
        RenewRoute(GameLogType.DailyCopyQuery, DailyCopyDispatcher.DailyCopyQuery);
        RenewRoute(GameLogType.DailyCopyEnter, DailyCopyDispatcher.DailyCopyEnter);
        RenewRoute(GameLogType.DailyCopyHistoryRenew, DailyCopyDispatcher.DailyCopyHistoryRenew);

        RenewRoute(GameLogType.DailyCopyReset, DailyCopyDispatcher.DailyCopyReset);

        //查询奖池信息
        RenewRoute(GameLogType.GachaQuery, LotteryDispatcher.GachaQuery);
        //抽奖
        RenewRoute(GameLogType.GachaDraw, LotteryDispatcher.GachaDraw);
        // Gacha refresh, like the gacha query and draw above, is handled by LotteryDispatcher.
        RenewRoute(GameLogType.GachaRefresh, LotteryDispatcher.GachaRefresh);

        // BattleRoundEnter is the only route to BattleDispatcher.
        RenewRoute(GameLogType.BattleRoundEnter, BattleDispatcher.BattleRoundEnter);

        // Treasure map list, single map, queue purchase and reward.
        RenewRoute(GameLogType.TreasuremapListQuery, TreasureDispatcher.TreasuremapListQuery);
        RenewRoute(GameLogType.TreasuremapQuery, TreasureDispatcher.TreasuremapQuery);
        RenewRoute(GameLogType.TreasuremapBuyQueue, TreasureDispatcher.TreasuremapBuyQueue);
        RenewRoute(GameLogType.TreasuremapReward, TreasureDispatcher.TreasuremapReward);

        // Dungeon data, hero and floor updates, and the two shop purchases go to
        // DungeonDispatcher, as do auto-completion, battle finish and entry below.
        RenewRoute(GameLogType.DungeonQuery, DungeonDispatcher.DungeonQuery);
        RenewRoute(GameLogType.DungeonHeroRenew, DungeonDispatcher.DungeonHeroRenew);
        RenewRoute(GameLogType.DungeonFloorRenew, DungeonDispatcher.DungeonFloorRenew);
        RenewRoute(GameLogType.DungeonBuyFloorShop, DungeonDispatcher.DungeonBuyFloorShop);
        RenewRoute(GameLogType.DungeonBuyHistoryShop, DungeonDispatcher.DungeonBuyHistoryShop);

        RenewRoute(GameLogType.DungeonAutoComplete, DungeonDispatcher.DungeonAutoComplete);
        RenewRoute(GameLogType.DungeonBattleFinish, DungeonDispatcher.DungeonBattleFinish);

        RenewRoute(GameLogType.DungeonEnter, DungeonDispatcher.DungeonEnter);

        // Shelter activity and history routes.
        RenewRoute(GameLogType.ShelterActivityQuery, ShelterDispatcher.ShelterActivityQuery);
        RenewRoute(GameLogType.ShelterHistoryQuery, ShelterDispatcher.ShelterHistoryQuery);
        RenewRoute(GameLogType.ShelterHistoryRenew, ShelterDispatcher.ShelterHistoryRenew);

        // Query, set and add routes for GirlDispatcher.
        RenewRoute(GameLogType.GirlQuery, GirlDispatcher.GirlQuery);
        RenewRoute(GameLogType.GirlSet, GirlDispatcher.GirlSet);
        RenewRoute(GameLogType.GirlAdd, GirlDispatcher.GirlAdd);

        // Slot machine data, draw and refresh.
        RenewRoute(GameLogType.SlotMachineDataQuery, SlotMachineDispatcher.SlotMachineDataQuery);
        RenewRoute(GameLogType.SlotMachineDraw, SlotMachineDispatcher.SlotMachineDraw);
        RenewRoute(GameLogType.SlotMachineRefresh, SlotMachineDispatcher.SlotMachineRefresh);

        // Every dice-map type through the end of the table routes to DiceMapDisptcher, the class
        // name as it stands.
        RenewRoute(GameLogType.DiceMapEnter, DiceMapDisptcher.DiceMapEnter);
        RenewRoute(GameLogType.DiceMapEnergyQuery, DiceMapDisptcher.DiceMapEnergyQuery);
        RenewRoute(GameLogType.DiceMapGamerDataQuery, DiceMapDisptcher.DiceMapGamerDataQuery);
        RenewRoute(GameLogType.DiceMapPositionRenew, DiceMapDisptcher.DiceMapPositionRenew);
        RenewRoute(GameLogType.DiceMapBattleCDRenew, DiceMapDisptcher.DiceMapBattleCDRenew);
        RenewRoute(GameLogType.DiceMapEventRemove, DiceMapDisptcher.DiceMapEventRemove);
        RenewRoute(GameLogType.DiceMapClear, DiceMapDisptcher.DiceMapClear);
        RenewRoute(GameLogType.DiceMapEventRenew, DiceMapDisptcher.DiceMapEventRenew);
        RenewRoute(GameLogType.DiceMapBuffQuery, DiceMapDisptcher.DiceMapBuffQuery);
        RenewRoute(GameLogType.DiceMapDeBuffQuery, DiceMapDisptcher.DiceMapDeBuffQuery);
        RenewRoute(GameLogType.DiceMapBuffAdd, DiceMapDisptcher.DiceMapBuffAdd);
        RenewRoute(GameLogType.DiceMapDeBuffAdd, DiceMapDisptcher.DiceMapDeBuffAdd);
        RenewRoute(GameLogType.DiceMapQuit, DiceMapDisptcher.DiceMapQuit);
        RenewRoute(GameLogType.DiceMapGainGameValue, DiceMapDisptcher.DiceMapGainGameValue);
        RenewRoute(GameLogType.DiceMapAFKDataRenew, DiceMapDisptcher.DiceMapAFKDataRenew);

        RenewRoute(GameLogType.DiceMapOpenChest, DiceMapDisptcher.DiceMapOpenChest);

        RenewRoute(GameLogType.DiceMapTransportTimesRenew, DiceMapDisptcher.DiceMapTransportTimesRenew);
        RenewRoute(GameLogType.DiceMapMoveEvent, DiceMapDisptcher.DiceMapMoveEvent);
        RenewRoute(GameLogType.DiceMapNothingEvent, DiceMapDisptcher.DiceMapNothingEvent);


    }

    /// <summary>
    /// A static queue of actions to run on the main thread, shared by every instance of this
    /// component. RunOnUIThread adds to it under its lock, and Update_ActionList empties it under
    /// the same lock once per frame.
    /// </summary>
    private static List<Action> _ActionList = new List<Action>();

    /// <summary>
    /// Keeping this object across scene loads keeps its routes, its notifier binding and its Update
    /// loop alive when QuitGamer loads the FirstLoad scene.
    /// </summary>
    private void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }

    /// <summary>
    /// Undoes the Bind made in StartInit, so ClientNotifier keeps no reference to a destroyed
    /// component.
    /// </summary>
    private void OnDestroy()
    {
        ClientNotifier.GetInstance().Unbind(this);
    }

    /// <summary>
    /// Unity calls Start before this component's first Update, so the route table and binding are
    /// in place before Update first processes messages.
    /// </summary>
    private void Start()
    {
        StartInit();
    }

    /// <summary>
    /// Coroutine that runs on the caller's MonoBehaviour. It first waits for the source loader to
    /// finish. It then initialises subsystems one step per frame, raising the loading bar through
    /// 22, 24, 26, 28 and 29. Calculation starts only after sources have loaded, and the data fix
    /// runs before the novice, table and unlock initialisers that follow it.
    /// </summary>
    public static IEnumerator LoadSource(MonoBehaviour behav)
    {
        // Yielding the Coroutine returned by StartCoroutine suspends this coroutine until the
        // nested loader has fully finished.
        yield return behav.StartCoroutine(Destiny.Game.SourceLoader.LoadSources(true));

        //计算器初始化
        Calculation.Instance().Initialize();

        // Each yield return null waits one frame before the progress update, so no two of these
        // initialisation steps run in the same frame.
        yield return null;
        LoadManager.SetProgress(22);

        //修复资源中的错误，增强稳定性
        FixDataManager.FixClientSourceData();

        yield return null;
        LoadManager.SetProgress(24);

        //初始化新手引导
        NoviceManager.Init();
        // The controller's data is initialised right after NoviceManager.Init and before the table
        // dictionaries below are built.
        NoviceManager.Controller.InitData();

        yield return null;
        LoadManager.SetProgress(26);

        //基础表格数据字典
        GlobalDataHelper.Initialize();

        yield return null;
        LoadManager.SetProgress(28);

        // Unlock-guide setup runs after GlobalDataHelper.Initialize in this sequence.
        SystemLockHelper.InitUnlockGuide();

        yield return null;
        LoadManager.SetProgress(29);

        // The novice trigger fires only after every step above has run. The cross-server connect
        // notice that follows carries a null payload.
        NoviceManager.Controller.NoviceTrigger(NoviceTriggerType.EnterGameAfterData);
        ClientNotifier.GetInstance().NotifyAll(GameLogType.CrossServer_Connect, null);
    }

    //初始化
    private void StartInit()
    {
        //设置屏幕适配系数
        InitializeScaleRatio();
        //初始化消息路由表
        InitializeDispatcherRouteTable();

        //绑定游戏者
        ClientNotifier.GetInstance().Bind(this);
    }

    /// <summary>
    /// The whole frame runs inside one try/catch. An exception stops the rest of that frame's steps
    /// and is logged with Debug.LogException, and the next frame starts again from the top.
    /// </summary>
    void Update()
    {
        try
        {
            // Queued cross-thread actions run first, so a tick stamp queued since the last frame
            // is applied before HeartBeat_CrossServer reads it.
            Update_ActionList();

            //超时事件
            GameClient client = GameClient.Instance();

            //客户端心跳时间
            HeartBeat();
            // The cross-server heartbeat runs every frame; its own timers decide whether anything
            // happens.
            HeartBeat_CrossServer();

            // Once the cross-server disconnect deadline has passed, an open cross-server socket is
            // closed. When there is no socket or it is already closed, nothing is done.
            if (GameClient.Instance().SocketClient_CrossServer != null && 
                !GameClient.Instance().SocketClient_CrossServer.IsClosed &&
                GameClient.Instance().Disconnect_CrossServer_Time < DateTime.Now
                )
            {
                GameClient.Instance().Disconnect_CrossServer();
            }

            // Every 10 seconds, any unanswered requests are logged as a count and as a
            // comma-joined list of their types, for example two pending requests of types A and B
            // log "A,B". Then CleanUnResponseList runs.
            if (DateTime.Now > NextCleanClientTime)
            {
                if (client.UnResponsedRequestTable.Count > 0)
                {
                    Logger.Log("未响应请求数: ", client.UnResponsedRequestTable.Count);
                    Logger.Log(
                        "未响应请求: ",
                        string.Join(",",
                            client.UnResponsedRequestTable.Select(t => t.Value.Type.ToString()).ToArray())
                        );
                }
                client.CleanUnResponseList();
                NextCleanClientTime = DateTime.Now.AddSeconds(10.0);
            }

            // Any processed message while reconnecting is taken as proof the link is back. The
            // loading overlay is hidden, the reconnect flag and counter are reset, and the timeout
            // is cancelled.
            int processedCount = client.ProcessMessage();
            if (client.IsReconnecting && processedCount > 0)
            {
                if (UIManager.IsLoading)
                {
                    UIManager.HideLoading();
                }

                client.IsReconnecting = false;
                client.ReconnectTimes = 0;
                client.CancelTimeoutTime();
            }
            // Each timeout shows the loading overlay and increments ReconnectTimes. Trace from 0:
            // the first timeout makes it 1 and starts a reconnect, the second makes it 2 and
            // reconnects again, and the third makes it 3, which is over 2. At that point the
            // counter resets, the timeout is cancelled and the status becomes Shutdown.
            if (client.HasTimeout)
            {
                UIManager.ShowLoading("");

                client.ReconnectTimes++;
                Logger.Log("try reconnect: ", client.ReconnectTimes);
                if (client.ReconnectTimes > 2)
                {
                    client.ReconnectTimes = 0;
                    client.CancelTimeoutTime();

                    // Setting Shutdown here lets the status block below handle it in this same
                    // frame.
                    reloginStatus = ReloginStatus.Shutdown;
                    UIManager.HideLoading();
                }
                else
                {
                    client.StartReconnect();
                }
            }

            // Each status is acted on once. The status is reset to None at the end of this block
            // whatever branch ran.
            if (reloginStatus != ReloginStatus.None)
            {
                if (reloginStatus == ReloginStatus.Shutdown)
                {
                    // On Shutdown, the reconnect confirm is shown with ReturnToLogin as its
                    // action. Heartbeats are stopped, the loading overlay is hidden, the main
                    // socket is disconnected, and ReconnectShow is broadcast.
                    ReconnectConfirm.Show(new Action(ReturnToLogin));

                    // Both heartbeat methods return early while this flag is set. No code in this
                    // class clears it again.
                    LocalCache.StopHeartBeat = true;

                    UIManager.HideLoading();
                    client.Disconnect();
                    MessageHelper.NotifyAll(new Message(GameLogType.ReconnectShow, 0));
                }
                else if (reloginStatus == ReloginStatus.PassportChange)
                {
                    // For a passport change, any reconnect confirm is closed first so only the
                    // alert remains. Novice state is cleared, the alert leads back to login, and
                    // both pending requests and listener data are dropped.
                    ReconnectConfirm.CloseConfirm();

                    NoviceManager.Clear();
                    Alert.Show(TranslationHelper.Translate("Msg_YZSB"), TranslationHelper.Translate("Msg_SFXXFSBHQZXDL"), new Action(ReturnToLogin), "", false, true, true);

                    client.UnResponsedRequestTable.Clear();
                    if (ClientListener.DataListenter != null)
                    {
                        ClientListener.DataListenter.Clear();
                    }
                }
                else if (reloginStatus == ReloginStatus.ServerReboot)
                {
                    // The server-reboot path matches the passport-change path except that it
                    // leaves novice state and listener data alone and passes false as the alert's
                    // last flag.
                    ReconnectConfirm.CloseConfirm();

                    Alert.Show(
                        TranslationHelper.Translate("Msg_YZSB"),
                        TranslationHelper.Translate("Msg_NDZHWDLQCXDL"),
                        new Action(ReturnToLogin), "", false, true, false);

                    client.UnResponsedRequestTable.Clear();
                }

                reloginStatus = ReloginStatus.None;
            }
        }
        catch (Exception ex)
        {
            Debug.LogException(ex);
        }
    }


    /// <summary>
    /// Closes both the main and the cross-server connection when the application exits.
    /// </summary>
    void OnApplicationQuit()
    {
        //如果SocketClient存在, 则退出
        GameClient.Instance().Disconnect();

        GameClient.Instance().Disconnect_CrossServer();
    }

    //发送客户端心跳请求
    void HeartBeat()
    {
        // Ticks are spaced by more than 30 seconds of Time.realtimeSinceStartup, which ignores
        // Time.timeScale. The stamp starts at 0, so the first tick waits until the app has run
        // over 30 seconds. Example: last tick at 100.0; at 129.9 it skips, at 130.1 it sends.
        if (Time.realtimeSinceStartup - _LastHearBeatTime <= 30.0f)
        {
            return;
        }

        if (LocalCache.StopHeartBeat)
        {
            return;
        }

        // Both gamer-ID checks must pass before a tick is sent. Because the stamp is only updated
        // after a send, a tick goes out on the first frame after login if 30 seconds have already
        // passed.
        if (string.IsNullOrEmpty(LocalCache.Gamer.GamerID))
        {
            //没有登陆
            return;
        }

        if (LocalCache.Gamer.GamerID == "00000000-0000-0000-0000-000000000000")
        {
            //没有登陆
            return;
        }

        //发送心跳
        ClientHelper.SendRequest(this, GameRequestType.Tick);

        //更新发送时间
        _LastHearBeatTime = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// Uses the same stop-flag and gamer-ID gating as HeartBeat. When a cross-server socket exists
    /// and nothing has been received from it for over 10 seconds, it reconnects to the stored IP
    /// and port. It then manages _LastHeartBeatTime_CrossServer, which HeartBeat_RenewBeatTime also
    /// writes.
    /// </summary>
    void HeartBeat_CrossServer()
    {
        if (LocalCache.StopHeartBeat)
        {
            return;
        }

        if (string.IsNullOrEmpty(LocalCache.Gamer.GamerID))
        {
            //没有登陆
            return;
        }

        if (LocalCache.Gamer.GamerID == "00000000-0000-0000-0000-000000000000")
        {
            //没有登陆
            return;
        }

        if (GameClient.Instance().SocketClient_CrossServer != null)
        {
            // Example: last receive at 12:00:00 and now at 12:00:11 gives 11 seconds, which is
            // over 10, so a reconnect starts.
            if((DateTime.Now - GameClient.Instance().LastReceiveTime_CrossServer).TotalSeconds > 10)
            {
                Logger.Log("重连战斗服务器");

                // The connect callback zeroes the cross-server stamp, so the 5-second check below
                // passes on the next call.
                GameClient.Instance().Connect_CrossServer(GameClient.Instance().ServerIP_CrossServer, GameClient.Instance().ServerPort_CrossServer, () =>
                {
                    _LastHeartBeatTime_CrossServer = 0;

                    RunOnUIThread(() =>
                    {
                    });

                });

                // The receive time is reset as soon as the connect is started, not in its
                // callback. This gives the connect 10 more seconds before the next frame could
                // start another one.
                GameClient.Instance().LastReceiveTime_CrossServer = DateTime.Now;
            }
        }

        // Example: a stamp set at 100 becomes 115, and this check keeps returning until realtime
        // passes 120. Absent ticks, the stamp is re-set about every 20 seconds.
        if (Time.realtimeSinceStartup - _LastHeartBeatTime_CrossServer <= 5.0f)
        {
            return;
        }

        //更新发送时间
        _LastHeartBeatTime_CrossServer = Time.realtimeSinceStartup + 15.0f;
    }

    /// <summary>
    /// Runs from the action queue when a cross-server tick arrives. Setting the stamp to the
    /// current time moves the next re-stamp to 5 seconds after that tick.
    /// </summary>
    void HeartBeat_RenewBeatTime()
    {
        _LastHeartBeatTime_CrossServer = Time.realtimeSinceStartup;
    }

    /// <summary>
    /// The Count check outside the lock only skips the common empty case. The real work happens
    /// under the lock.
    /// </summary>
    void Update_ActionList()
    {
        if (_ActionList.Count == 0)
        {
            return;
        }

        // Actions run while the lock is held, so RunOnUIThread from another thread waits until the
        // batch is done. Monitor locks are re-entrant, so an action that queues another on this
        // thread succeeds. Because the loop re-reads Count, that new action also runs in this pass
        // before Clear.
        lock (_ActionList)
        {
            for(int i=0;i<_ActionList.Count;i++)
            {
                _ActionList[i]();
            }

            _ActionList.Clear();
        }
    }

    /// <summary>
    /// Queues an action for the next Update on this component. Callbacks from other threads, such
    /// as the cross-server connect callback and the cross-server tick observer, use it so their
    /// work runs on Unity's main thread. The list is static and locked, so Add does not race with
    /// the loop in Update_ActionList.
    /// </summary>
    public static void RunOnUIThread(Action act)
    {
        lock (_ActionList)
        {
            _ActionList.Add(act);
        }
    }

    /// <summary>
    /// Casts the enum to int because GameClient's route table is keyed by integer message type.
    /// </summary>
    private void RenewRoute(GameLogType logType, Action<Message> action)
    {
        GameClient.Instance().RenewRoute((int)logType, action);
    }

    /// <summary>
    /// Sets the screen size and scale values in LocalCache once; later calls return when
    /// ScreenWidth is already over 1. For each UICamera whose parent has both a UIRoot and a
    /// UIPanel, it stores the root's manual design size and the design-to-panel ratio. If several
    /// cameras match, the last one wins. Example: manualWidth 1280 and panel width 1600 give
    /// ScreenWidthScale 0.8.
    /// </summary>
    private void InitializeScaleRatio()
    {
        if (LocalCache.ScreenWidth > 1.0f)
        {
            return;
        }
        UICamera[] cameras = FindObjectsOfType<UICamera>();
        int camera_count = cameras.Length;

        for (int i = 0; i < camera_count; i++)
        {
            UIRoot root = cameras[i].transform.parent.GetComponent<UIRoot>();
            UIPanel panel = cameras[i].transform.parent.GetComponent<UIPanel>();
            if (root == null || panel == null) continue;

            float standardWidth = root.manualWidth;
            float standardHeight = root.manualHeight;
            float innerWidth = panel.width;
            float innerHeight = panel.height;
            LocalCache.ScreenWidth = standardWidth;
            LocalCache.ScreenHeight = standardHeight;
            LocalCache.ScreenWidthScale = standardWidth / innerWidth;
            LocalCache.ScreenHeightScale = standardHeight / innerHeight;
        }
    }

    /// <summary>
    /// Action passed to the Shutdown confirm and the relogin alerts. It clears the status before
    /// QuitGamer so no leftover status reopens a dialog.
    /// </summary>
    private void ReturnToLogin()
    {
        reloginStatus = ReloginStatus.None;
        QuitGamer();
    }

    /// <summary>
    /// Resets the local gamer and hides loading. If the socket is still open, it sends Logout
    /// before the Disconnect below so the request can still go out. Unless already on FirstLoad, it
    /// sends the SDK logout, loads that scene and announces SwitchToLoginScene. It then swaps in an
    /// empty request table, disconnects, and stops novice guidance if a controller exists.
    /// </summary>
    public static void QuitGamer()
    {
        LocalCache.Gamer = new LocalGamer();

        UIManager.HideLoading();

        if (!GameClient.Instance().IsClosed)
        {
            ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.Logout);
        }
        FixDataManager.Clear();
        if (LoadManager.loadedLevelName != SceneType.FirstLoad.ToString())
        {
            SDK.Instance.SendLogout();
            LoadManager.LoadScene(SceneType.FirstLoad, WindowType.None);

            ClientNotifier.GetInstance().NotifyAll(GameLogType.SwitchToLoginScene);
        }

        GameClient.Instance().UnResponsedRequestTable = new Dictionary<int, RequestData>();

        GameClient.Instance().Disconnect();

        if (NoviceManager.Controller != null)
        {
            NoviceManager.Controller.StopNovice();
            NoviceManager.Clear();
        }
       
    }

    #region 处理收到的事件

    /// <summary>
    /// When a relogin succeeds, the reconnect flag and counter are reset, the client's Reconnect is
    /// called, the timeout is cancelled, and the loading overlay and reconnect confirm are closed.
    /// </summary>
    [Observer(GameLogType.ReloginSuccess)]
    public void OnReloginSucess(GameEvent evt)
    {
        GameClient client = GameClient.Instance();
        client.IsReconnecting = false;
        client.ReconnectTimes = 0;
        client.Reconnect();
        client.CancelTimeoutTime();

        UIManager.HideLoading();
        ReconnectConfirm.CloseConfirm();
        Logger.Log("重新连接成功");
    }

    /// <summary>
    /// Only records the status. Update closes dialogs and shows the alert in its next frame.
    /// </summary>
    [Observer(GameLogType.Relogin)]
    public void OnRelogin(GameEvent evt)
    {
        Logger.Log("身份变化, 需要重新登录");
        reloginStatus = ReloginStatus.PassportChange;
    }

    /// <summary>
    /// Records ServerReboot for Update to handle, which keeps novice state and listener data,
    /// unlike the passport-change path.
    /// </summary>
    [Observer(GameLogType.ServerReboot)]
    public void OnServerReboot(GameEvent evt)
    {
        Logger.Log("身份消失, 需要重新登录");
        reloginStatus = ReloginStatus.ServerReboot;
    }

    /// <summary>
    /// A disconnect records Shutdown, the same status that three consecutive timeouts produce in
    /// Update.
    /// </summary>
    [Observer(GameLogType.Disconnect)]
    public void OnDisconnect(GameEvent evt)
    {
        Logger.Log("服务器关闭");
        reloginStatus = ReloginStatus.Shutdown;
    }

    [Observer(GameLogType.SetLogMode)]
    public void OnLogModeChange(GameEvent evt)
    {

    }

    /// <summary>
    /// The tick is not applied directly. Its stamp update is queued through RunOnUIThread and runs
    /// in the next Update, before HeartBeat_CrossServer reads the stamp.
    /// </summary>
    [Observer(GameLogType.CrossServer_Tick)]
    public void OnCrossServer_Tick(GameEvent evt)
    {
        RunOnUIThread(() =>
        {
            HeartBeat_RenewBeatTime();
        });
    }

    #endregion
}
