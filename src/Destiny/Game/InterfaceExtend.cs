using System;

namespace Destiny.Game
{
	/// <summary>
	/// 每日活动增益类型
	/// </summary>
	[Serializable]
	public enum DailyActivityBuffType
	{
		/// <summary>
		/// The B-labels in the member comments do not equal the values. B07 is 6, B16 is 15, and no
		/// member carries B06 or B17. Look members up by value, never by label number.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// B01-公馆消费减半
		/// </summary>
		RefineEquipCostDown = 1,
		/// <summary>
		/// B02-宝藏奖金翻倍
		/// </summary>
		TreasuremapMoneyRewardUp =2,
		/// <summary>
		/// B03-精灵升级消费
		/// </summary>
		PetLevelUpCostDown = 3,
		/// <summary>
		/// B04-魂石升级消费
		/// </summary>
		MoJingUpgradeCostDown = 4,
		/// <summary>
		/// B05-吉娜语助力
		/// </summary>
		MealBuffEffectUp =5,
		/// <summary>
		/// B07-情人节幻象属性
		/// </summary>
		MiJingAttributeUp = 6,
		/// <summary>
		/// B08-情人节消费折扣
		/// </summary>
		CopyCostDown =7,
		/// <summary>
		/// B09-情人节幻象翻1牌
		/// </summary>
		MiJingPickCardCostDown = 8,
		/// <summary>
		/// B10-赏金奖励翻倍
		/// </summary>
		WantedRewardUp =9 ,
		/// <summary>
		/// B11-角斗士奖励翻倍
		/// </summary>
		PvPRewardUp = 10,
		/// <summary>
		/// B12-回复每小时翻倍
		/// </summary>
		TickRestoreEnergyUp = 11,
		/// <summary>
		///B13-锻造坊奖励翻倍
		/// </summary>
		SmithyRewardUp = 12,
		/// <summary>
		/// B14-宝藏收益翻倍
		/// </summary>
		TreasuremapMapRewardUp = 13,
		/// <summary>
		/// B15-精灵无限次洗属性
		/// </summary>
		NoLimitResetPet = 14,
		/// <summary>
		///B16-魂石锻造减半
		/// </summary>
		MoJingForgeCostDown = 15,
		/// <summary>
		/// B18-吉娜宴时间翻倍
		/// </summary>
		MealBuffTimeUp = 16,
		/// <summary>
		///B19-赠送荣誉翻倍
		/// </summary>
		FriendSendGiftRewardUp = 17,
		/// <summary>
		/// B20-秘苑英雄数量
		/// </summary>
		CopyHeroRewardUp = 18,
		/// <summary>
		/// B21-幻象商店概率提升
		/// </summary>
		MiJingShopShowUp = 19,
		/// <summary>
		/// B22-赏金刷新时间增加
		/// </summary>
		WantedRefreshTimeUp = 20,
		/// <summary>
		/// B23-竞技场排行奖励翻倍
		/// </summary>
		RankingMatchRewardLimitUp = 21,
		/// <summary>
		/// B24-赏金消费减半
		/// </summary>
		WantedCostDown = 22,
	}
	/// <summary>
	/// 每日活动关卡类型
	/// </summary>
	[Serializable]
	public enum DailyCopyType
	{
		/// <summary>
		/// None (0) is the unset value, while Normal and Activity are 1 and 2.
		/// </summary>
		None = 0,
		/// <summary>
		/// 每日常规准备编队
		/// </summary>
		Normal = 1,
		/// <summary>
		/// 每日活动有指定准备编队(不同类型活动)
		/// </summary>
		Activity = 2,
	}
	//（战斗）伤害类型；值对应逐级增加
	[Serializable]
	public enum DamageType
	{
		/// <summary>
		/// 物理
		/// </summary>
		Physical = 0,
		/// <summary>
		/// 火
		/// </summary>
		Fire = 1,
		/// <summary>
		/// 冰
		/// </summary>
		Ice = 2,
		/// <summary>
		/// 雷
		/// </summary>
		Lightning = 3,
		/// <summary>
		/// 风
		/// </summary>
		Storm = 4,
		/// <summary>
		/// 土
		/// </summary>
		Earth = 5,
		/// <summary>
		/// 光
		/// </summary>
		Light = 6,
		/// <summary>
		/// 暗
		/// </summary>
		Darkness = 7,
		/// <summary>
		/// 毒
		/// </summary>
		Toxic = 8,
		/// <summary>
		/// 神秘
		/// </summary>
		Mystique = 9,
		/// <summary>
		/// 众神
		/// </summary>
		God = 10,
	}
	/// <summary>
	/// 对话触发条件
	/// </summary>
	[Serializable]
	public enum DialogTriggerType
	{
		/// <summary>
		/// 首次打开界面 / 进入场景动画
		/// </summary>
		Dialog_First_Open = 1,
		/// <summary>
		/// 随机闲置
		/// </summary>
		Dialog_Random_Idle = 2,

		//公会战
		/// <summary>
		/// 预备阶段第一次打开公会战竞技场
		/// </summary>
		Dialog_GuildBattleTime =3,
		/// <summary>
		/// 预备阶段第一次打开公会战幻象
		/// </summary>
		Dialog_GuildRaidTime =4,
	}
	/// <summary>
	/// 骰子地图增益Buff类型
	/// </summary>
	[Serializable]
	public enum DiceMapBuffType
	{
		/// <summary>
		/// Shares codes with DiceMapDeBuffType: 1 is AttackUp here but AttackDown there. The event
		/// type, Buff (5) or DeBuff (6), decides which enum a code belongs to.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// 攻击力提升
		/// </summary>
		AttackUp = 1,
		/// <summary>
		/// 游戏币数量提升
		/// </summary>
		GameValueUp = 2,
		/// <summary>
		/// 战斗胜利奖励翻倍
		/// </summary>
		DoubleReward = 3,
	}

	/// <summary>
	/// 骰子地图减益Buff类型
	/// </summary>
	[Serializable]
	public enum DiceMapDeBuffType
	{
		/// <summary>
		/// Same numbers as the buff enum with the opposite meaning. Read a code only together with
		/// its DiceMapEventType.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// 攻击力减少
		/// </summary>
		AttackDown = 1,
		/// <summary>
		/// 游戏币数量减少
		/// </summary>
		GameValueDown = 2,
	}

	/// <summary>
	/// 骰子地图事件类型
	/// </summary>
	[Serializable]
	public enum DiceMapEventType
	{
		/// <summary>
		/// IDiceMapEvent exposes both EventType and DisplayEventType of this enum, so the displayed
		/// type can differ from the actual one.
		/// </summary>
		None = 0,
		Chest = 1,
		Battle = 2,
		GameValue = 3,
		RandomEvent = 4,

		Buff = 5,
		DeBuff = 6,

		/// <summary>
		/// Move (7) and Shop (8) follow the buff pair. Append new event kinds after Shop.
		/// </summary>
		Move = 7,
		Shop = 8,
	}

	/// <summary>
	/// 地下城难度描述
	/// </summary>
	[Serializable]
	public enum DungeonType
	{
		/// <summary>
		/// Difficulty rises with the value from Easy 1 to VeryHard 4, and 0 means no difficulty is
		/// set.
		/// </summary>
		None = 0,
		/// <summary>
		/// 简单
		/// </summary>
		Easy = 1,
		/// <summary>
		/// 普通
		/// </summary>
		Normal = 2,
		/// <summary>
		/// 困难
		/// </summary>
		Hard = 3,
		/// <summary>
		/// 非常困难
		/// </summary>
		VeryHard = 4,
	}


	//战斗状态的效果类型定义
	[Serializable]
	public enum EffectType
	{
		/// <summary>
		/// Only Dead (1) is defined. Any other nonzero code still casts to this enum without error,
		/// as an unnamed value.
		/// </summary>
		None = 0,
		/// <summary>
		/// 甘干专属的技能还有瑟拉菲娜
		/// 死亡后 保持死亡动作不变化 
		/// 清除所有状态（回合结束回收）持续播放特效（标记 如果有净化状态那么标记还在 继续播放）
		/// </summary>
		Dead = 1,
	}
	/// <summary>
	/// BOSS类型
	/// </summary>
	[Serializable]
	public enum EliteType
	{
		/// <summary>
		/// 普通
		/// </summary>
		Normal = 0,
		/// <summary>
		/// 精英
		/// </summary>
		Elite = 1,
		/// <summary>
		/// BOSS
		/// </summary>
		Boss = 2,
	}
	/// <summary>
	/// 装备基本位置
	/// </summary>
	[Serializable]
	public enum EquipBasicPosition
	{
		/// <summary>
		/// Unknown is 0 and the four slots are 1–4, so a zero position names no slot.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// 武器
		/// </summary>
		Weapon = 1,
		/// <summary>
		/// 盔甲
		/// </summary>
		Armor = 2,
		/// <summary>
		/// 饰品
		/// </summary>
		Ornament = 3,
		/// <summary>
		/// 头部
		/// </summary>
		Helmet = 4,
	}
	/// <summary>
	/// 装备稀有度
	/// </summary>
	[Serializable]
	public enum EquipRarityType
	{
		/// <summary>
		/// 普通
		/// </summary>
		Normal = 0,
		/// <summary>
		/// 史诗
		/// </summary>
		Epic = 1,
		/// <summary>
		/// 传说
		/// </summary>
		Legendary = 2,
	}
	/// <summary>
	/// 等级经验类型
	/// </summary>
	[Serializable]
	public enum ExpType
	{
		/// <summary>
		/// 玩家
		/// </summary>
		Gamer = 0,
		/// <summary>
		/// 英雄
		/// </summary>
		Hero = 1,
		/// <summary>
		/// VIP
		/// </summary>
		VIP =2,
		/// <summary>
		/// 宠物
		/// </summary>
		Pet = 3,
		/// <summary>
		/// 声望
		/// </summary>
		Reputation = 4,
		/// <summary>
		/// 公会
		/// </summary>
		Guild = 5,
		/// <summary>
		/// 魂石
		/// </summary>
		MoJing = 6,
	}
	/// <summary>
	/// 特色类型
	/// </summary>
	[Serializable]
	public enum FeatureType
	{
		/// <summary>
		/// Unknown (0) is what an unset feature reads as.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// 颜值高
		/// </summary>
		Handsome = 1,
		/// <summary>
		/// 资源多
		/// </summary>
		Rich = 2
	}

	/// <summary>
	/// 战斗类型
	/// </summary>
	[Serializable]
	public enum FightActivityType
	{
		/// <summary>
		/// Codes differ from BattleType for the same modes. Arena is 2 here but 3 there, Dungeon is
		/// 5 versus 8, and DiceMap is 7 versus 9. Map between the two by name, never by casting.
		/// </summary>
		Unknow = 0,
		/// <summary>
		/// 冒险
		/// </summary>
		Copy = 1,
		/// <summary>
		/// 角斗士
		/// </summary>
		Arena = 2,
		/// <summary>
		/// 宝藏
		/// </summary>
		Treasure =3,
		/// <summary>
		/// 式神试炼
		/// </summary>
		VoidTest = 4,
		/// <summary>
		/// 幻象
		/// </summary>
		Dungeon = 5,
		/// <summary>
		/// 日常关卡
		/// </summary>
		DailyCopy = 6,
		/// <summary>
		/// 骰子地图
		/// </summary>
		DiceMap = 7,
	}
	/// <summary>
	/// 阵型类型
	/// </summary>
	[Serializable]
	public enum FormationType
	{
		/// <summary>
		/// 普通，兼容，切换布阵页卡时置这个
		/// </summary>
		Normal = 0,
		/// <summary>
		/// 玩家公会展示
		/// </summary>
		Show = 1,
		/// <summary>
		/// 角斗士防守阵型
		/// </summary>
		ArenaDefence = 2,
		/// <summary>
		/// 冒险
		/// </summary>
		Copy = 3,
		/// <summary>
		/// 角斗士挑战阵型
		/// </summary>
		ArenaChallenge = 4,
		/// <summary>
		/// PVP阵型
		/// </summary>
		PVP = 5,
		/// <summary>
		/// 秘境
		/// </summary>
		SecretLand = 6,
		/// <summary>
		/// PPVE
		/// </summary>
		PPVE = 7,
		/// <summary>
		/// PVP2v2
		/// </summary>
		PVP2v2 = 8,
		/// <summary>
		/// 出征四队
		/// </summary>
		Campaign = 9,
		/// <summary>
		/// 好友切磋
		/// </summary>
		FriendPVP = 10,
		/// <summary>
		/// 公会战防守
		/// </summary>
		GuardPrepare = 11,
		/// <summary>
		/// 组队战斗
		/// </summary>
		Team = 12,
		/// <summary>
		///秘苑
		/// </summary>
		SingleMiJing = 13,
		/// <summary>
		/// 虚无试炼
		/// </summary>
		VoidTest = 14,
		/// <summary>
		/// 竞技PVP
		/// </summary>
		RankingMatch = 15,
		/// <summary>
		/// 众神的遗产
		/// </summary>
		Wanted = 16,
		/// <summary>
		/// 虚拟的战斗
		/// </summary>
		VitrualBattle = 17,
		/// <summary>
		/// 伊斯蒂娜的秘密幻象
		/// </summary>
		WorldBossMiJing = 18,
		/// <summary>
		/// 公会的水晶森林
		/// </summary>
		GuildBossMiJing = 19,
		/// <summary>
		/// 竞技场格斗准备
		/// </summary>
		RankingMatchScuffle =20,
		/// <summary>
		/// 复数幻象
		/// </summary>
		MultiplyMiJing = 21,
		/// <summary>
		/// 据点防守
		/// </summary>
		GuildPointDefender =23,
		/// <summary>
		/// 据点抢夺
		/// </summary>
		GuildPointBattle = 22,
		/// <summary>
		/// 单人幻象
		/// </summary>
		SingleRaidBoss = 24,
		/// <summary>
		/// 公会幻象
		/// </summary>
		GuildRaidBoss = 25,
		/// <summary>
		/// 活动幻象
		/// </summary>
		ActivityRaidBoss = 26,
		/// <summary>
		/// 地下城
		/// </summary>
		Dungeon = 27,
		/// <summary>
		/// 骰子地图
		/// </summary>
		Dicemap = 28,
	}
	/// <summary>
	/// 游戏公告类型
	/// </summary>
	[Serializable]
	public enum GameNoticeType
	{
		/// <summary>
		/// Unknown (0) is the value of a notice type that was never set.
		/// </summary>
		Unknown = 0,
		/// <summary>
		/// 系统置顶
		/// </summary>
		SystemTop = 1,
		/// <summary>
		/// 文本
		/// </summary>
		Text = 2,
		/// <summary>
		/// 推图消息(暂无)
		/// </summary>
		PushMessage = 3
	}
	/// <summary>
	/// 公会申请速度类型
	/// </summary>
	[Serializable]
	public enum GuildApplyStatus
	{
		/// <summary>
		/// 直接加入
		/// </summary>
		DirectlyJoin = 0,
		/// <summary>
		/// 需要申请
		/// </summary>
		OnlyApply = 1,
		/// <summary>
		/// 禁止申请
		/// </summary>
		Forbidden = 2,
	}

	/// <summary>
	/// 公会变动类型
	/// </summary>
	[Serializable]
	public enum GuildExcuteType
	{
		/// <summary>
		/// None (0) is the unset value. Only QueryGuild and GuildDissolve carry an action.
		/// </summary>
		None = 0,
		/// <summary>
		/// 查询公会
		/// </summary>
		QueryGuild = 1,
		/// <summary>
		/// 解散
		/// </summary>
		GuildDissolve = 2,
	}

	/// <summary>
	/// 公会信息类型
	/// </summary>
	[Serializable]
	public enum GuildMessageType
	{
		/// <summary>
		/// 系统
		/// </summary>
		System = 0,
		/// <summary>
		/// 有成员加入
		/// </summary>
		MemberJoin = 1,
		/// <summary>
		/// 有成员离开
		/// </summary>
		MemberLeave = 2,
		/// <summary>
		/// 有人成为了会长
		/// </summary>
		LeaderChange = 3,
		/// <summary>
		/// 公会公告改变
		/// </summary>
		AnnouncementChange = 4,
		/// <summary>
		/// 有成员的头衔改变
		/// </summary>
		TitleChange = 5,
		/// <summary>
		/// 求支援
		/// </summary>
		Want = 6,
		/// <summary>
		/// 聊天
		/// </summary>
		Chat = 7,
		/// <summary>
		/// 加喜规则改变
		/// </summary>
		ApplyStatusChange = 8,
		/// <summary>
		/// 公会升级了
		/// </summary>
		LevelUp = 9,

		/// <summary>
		/// 公会有人捐赠了筑宝图积分
		/// </summary>
		TreasuremapDonate = 10,

		//------------------公会战------------------
		/// <summary>
		/// 据点积分跨天日重置后结算信息更新
		/// </summary>
		GuildPointAutoChangeRenew = 11,
		/// <summary>
		/// 据点攻防战胜利后结算信息更新
		/// </summary>
		GuildPointAttackWin = 12,
		/// <summary>
		/// 据点守卫战失败结算战报更新
		/// </summary>
		GuildPointDefenceLose = 13,
		/// <summary>
		/// 播放录像
		/// </summary>
		BattleReplay = 14,
		/// <summary>
		/// 公会战结算战报信息更新
		/// </summary>
		GuildWarBattle = 15,
		/// <summary>
		/// 公会战决赛消息
		/// </summary>
		GuildWarFinal = 16,
		/// <summary>
		/// 公会战情侣组合推送形象更新
		/// </summary>
		GuildWarCoupleSet = 17,
		/// <summary>
		/// 幻象全服开启推送
		/// </summary>
		GuildRaidBossOpen = 18,
		/// <summary>
		/// 幻象全服击杀推送
		/// </summary>
		GuildRaidBossKilled = 19,
		/// <summary>
		/// 幻象全服结算推送
		/// </summary>
		GuildRaidBossExpired = 20,
	}

	/// <summary>
	/// 取得公会更新类型
	/// </summary>
	[Serializable]
	public enum GuildRenewType
	{
		/// <summary>
		/// Shares names with GuildMessageType but not all codes. MemberLeave is 2 in both, yet Chat
		/// is 5 here and 7 there, so convert by name, not by cast.
		/// </summary>
		None = 0,
		/// <summary>
		/// 增加成员
		/// </summary>
		AddMember = 1,
		/// <summary>
		/// 有成员离开
		/// </summary>
		MemberLeave = 2,
		/// <summary>
		/// 公会基础信息刷新
		/// </summary>
		RenewBaseInfo = 3,
		/// <summary>
		/// 成员头衔变更
		/// </summary>
		TitleRenew = 4,
		/// <summary>
		/// 聊天
		/// </summary>
		Chat = 5,
		/// <summary>
		/// 公会经验基础信息变更
		/// </summary>
		ExpRenew = 6,

		/// <summary>
		/// 成员捐献信息变更
		/// </summary>
		MemberDonate = 7,
		/// <summary>
		/// 成员信息刷新
		/// </summary>
		MemberInfoRenew = 8,
	}

	/// <summary>
	/// 公会状态
	/// </summary>
	[Serializable]
	public enum GuildStatus
	{
		/// <summary>
		/// 正常
		/// </summary>
		Normal = 0,
		/// <summary>
		/// 解散
		/// </summary>
		Dissolve = 1,
	}

	/// <summary>
	/// 英雄材料类型
	/// </summary>
	[Serializable]
	public enum HeroMaterialType
	{
		/// <summary>
		/// None (0) leaves a material without a kind. The kinds are 1–3.
		/// </summary>
		None = 0,
		/// <summary>
		/// 经验 默认30%
		/// </summary>
		Exp = 1,
		/// <summary>
		/// 升星 计算：升星消耗个数+1
		/// </summary>
		StarLevelUp = 2,
		/// <summary>
		/// 升觉醒计算：升星消耗个数+1
		/// </summary>
		AwakenLevelUp = 3,
	}
	/// <summary>
	/// 英雄需求配置类型
	/// szd配置参考
	/// </summary>
	[Serializable]
	public enum HeroRequireConfigType
	{
		/// <summary>
		/// None (0) means no requirement kind is set.
		/// </summary>
		None = 0,
		/// <summary>
		/// 根据英雄获得 指定的ID列表满足需求 
		/// szd[1:2:4:5]
		/// </summary>
		FixedHero = 1 ,
		/// <summary>
		/// 根据英雄获得 指定英雄ID
		///  szd[1:0] 
		/// </summary>
		SameTargetHeroID = 2 ,
		/// <summary>
		/// 根据英雄获得 指定它有种类满足需求
		///  szd[1:0] TargetHeroID 为0
		/// </summary>
		SameTargetHeroRole = 3 ,
		/// <summary>
		/// 根据英雄获得 指定的定位列表满足需求
		/// 配置和max数量强绑定满足定位要求
		/// szd[1:2:1:2:3] 
		/// </summary>
		FixedBasicRole  = 4 ,
	}
	/// <summary>
	/// 英雄升星消耗模式
	/// </summary>
	[Serializable]
	public enum HeroStarUpCostMode
	{
		None = 0,
		/// <summary>
		/// 仅能和同名英雄升星
		/// </summary>
		SameHero = 1,
		/// <summary>
		/// 可以使用配置英雄升星
		/// </summary>
		MaterialHero = 2,
		/// <summary>
		/// 可以和配置英雄升星 且对方英雄星级4
		/// </summary>
		SameStarHero = 3,
		/// <summary>
		/// 可以和配置英雄升星 且对方英雄星级小于4
		/// </summary>
		LowStarHero = 4
	}
	/// <summary>
	/// 英雄界面类型
	/// </summary>
	[Serializable]
	public enum HeroUIType
	{
		/// <summary>
		/// 普通 不能给英雄使用道具的界面
		/// </summary>
		Normal = 0,
		/// <summary>
		/// 在英雄界面 选择英雄后 给英雄使用道具
		/// </summary>
		ItemUse = 1,
		/// <summary>
		/// 未获得英雄列表
		/// </summary>
		UnGetList = 2,
		/// <summary>
		/// 刚刚获得英雄 获得英雄列表
		/// </summary>
		GainHero = 3,
		/// <summary>
		/// WIKI界面显示 英雄列表
		/// </summary>
		Wiki = 4,
	}

	/// <summary>
	/// 热点类型
	/// </summary>
	[Serializable]
	public enum HotTimeType
	{
		/// <summary>
		/// Only CopyAFKExpIncrease (1) is defined, and 0 means no hot time.
		/// </summary>
		None = 0,
		/// <summary>
		/// 冒险战斗AFK事件经验全面开启
		/// </summary>
		CopyAFKExpIncrease = 1
	}

	/// <summary>
	/// None is 7, so default(InterfaceType) is GodWindow. Assign None explicitly when no interface
	/// is meant.
	/// </summary>
	public enum InterfaceType
	{
		GodWindow = 0,
		HeroEquipDetailContent = 1,
		HeroDetailContent = 2,
		HeroSkillsUpgrading = 3,
		ReturnMap = 4,
		CopyDetailContent = 5,
		CopyWindow = 6,
		/// <summary>
		/// None is last at 7. A member added after it gets 8, while inserting one before it would
		/// shift None.
		/// </summary>
		None = 7,
	}
	/// <summary>
	/// 物品类型
	/// </summary>
	[Serializable]
	public enum ItemType
	{
		/// <summary>
		/// 比较Emp物品无类型
		/// </summary>
		None = 0,
		/// <summary>
		/// 装备
		/// </summary>
		Equip = 1,
		/// <summary>
		/// 强化材料
		/// </summary>
		Reagent = 2,
		/// <summary>
		/// 符文碎片(由原始的指令改名而来，可转换成其他碎片)
		/// </summary>
		RuneFragment = 3,
		/// <summary>
		/// 英雄碎片(加入英雄碎片背包)
		/// </summary>
		HeroFragment = 4,
		/// <summary>
		/// 秘卷（增加普世SI特性 不是只能武将用）
		/// </summary>
		Scroll = 5,
		/// <summary>
		/// 符文道具（唯一的不能折叠的需要特殊创建，用于聚合公式素材）
		/// </summary>
		ScrollFragment = 6,
		/// <summary>
		/// 令牌
		/// </summary>
		Token = 7,
		/// <summary>
		/// 礼包
		/// </summary>
		Gift = 8,
		/// <summary>
		/// 英雄宝玉道具
		/// </summary>
		HeroUseItem = 9,
		/// <summary>
		/// 神秘礼包
		/// </summary>
		EquipGift = 10,
		/// <summary>
		/// 命之线
		/// </summary>
		ThreadItem =11,
		/// <summary>
		/// 精灵食物
		/// </summary>
		PetFood = 12,
		//道具类型13已被占用（普通装备碎片）<只有前端使用。> 手工分解出的高级材料 但是数据库没有该类型道具 需要注意很多
		/// <summary>
		/// 声望水晶
		/// </summary>
		ReputationCrown = 14,
		/// <summary>
		/// 吉娜宴宴会
		/// </summary>
		Meal = 15,
		/// <summary>
		/// 英雄(包含一些英雄战斗类型 需要转化时可以使用 比如通过战斗获得 或者占星台替身等)
		/// </summary>
		Hero =16,
		/// <summary>
		/// 图鉴
		/// </summary>
		Wiki = 17,
		/// <summary>
		/// 精灵 需要转化时可以使用 比如通过战斗获得
		/// </summary>
		Pet = 18,
		/// <summary>
		/// 新手任务对象
		/// </summary>
		Quest = 19,
		/// <summary>
		/// 铁砂
		/// </summary>
		Ore = 20,
		/// <summary>
		/// 宝玉碎片(原先的石之碎片修改)
		/// </summary>
		StoneFragment = 21,
		/// <summary>
		/// 食物道具
		/// </summary>
		Food = 22,
		/// <summary>
		/// 头像
		/// </summary>
		Avatar = 23,
		/// <summary>
		/// 头像框
		/// </summary>
		Aura = 24,
		/// <summary>
		/// 秘境道具
		/// </summary>
		MiJingItem = 25,
		/// <summary>
		/// 宝图碎片
		/// </summary>
		TreasureMapFragment = 26,
		/// <summary>
		/// 魂石
		/// </summary>
		MoJing = 27,
		/// <summary>
		/// 天赋书
		/// </summary>
		AbilityBook = 28,
		/// <summary>
		/// 秘钥
		/// </summary>
		MiJingKey = 29,
		/// <summary>
		/// 附魔宝玉册
		/// </summary>
		WeaponEnchantDash = 30,
		/// <summary>
		/// 角斗士战斗道具
		/// </summary>
		ArenaBuff = 31,
		/// <summary>
		/// 时装系统
		/// </summary>
		Fashion = 32,
		/// <summary>
		/// 宝箱
		/// </summary>
		Chest = 33,
		/// <summary>
		/// 转化的货币类型 Item表环节形式货币
		/// </summary>
		GameValue = 34,
		/// <summary>
		/// 精灵碎片
		/// </summary>
		PetFragment = 35,
		/// <summary>
		/// 公会建设物资
		/// </summary>
		GuildPointBuildMaterial = 36,
		/// <summary>
		/// 图鉴类型的道具物品 拥有下列图鉴ID属性任一属性
		/// </summary>
		Collection = 37,
		/// <summary>
		/// 游戏币翻倍道具
		/// </summary>
		GameValueItem = 38,
		/// <summary>
		/// 可镶嵌的武器附魔宝玉
		/// </summary>
		EnchantStone = 39,
	}


	/// <summary>
	/// 天梯赛类型
	/// </summary>
	[Serializable]
	public enum LadderType
	{
		/// <summary>
		/// 无类型
		/// </summary>
		None = 0,
		/// <summary>
		/// 等级排行
		/// </summary>
		Level = 1,
		/// <summary>
		/// 战力排行
		/// </summary>
		Fighting = 2,
		/// <summary>
		/// 公会排行
		/// </summary>
		Guild = 3,
		/// <summary>
		/// 虚无排行
		/// </summary>
		VoidTest = 4,
		/// <summary>
		/// 宝玉数量排行
		/// </summary>
		StoneNumber = 5,
		/// <summary>
		/// 秘境排行
		/// </summary>
		MiJing = 6,
		/// <summary>
		/// 竞技PVP排行
		/// </summary>
		RankingMatch = 7,
		/// <summary>
		/// 竞技场/角斗士排行
		/// </summary>
		Arena = 8,
		/// <summary>
		/// 英雄图鉴排行
		/// </summary>
		HeroWiki = 9,
		/// <summary>
		/// 冒险章节排行
		/// </summary>
		AdventureChapter = 10,
		/// <summary>
		/// 幻象排行
		/// </summary>
		RaidBoss = 11,
		/// <summary>
		/// 十星英雄数量
		/// </summary>
		TenStarHero = 17,
		/// <summary>
		/// 精灵等级排行
		/// </summary>
		PetLevel = 18,
		/// <summary>
		/// 前往遭遇幻象排行 这块表用自定义
		/// </summary>
		SearchRaidBoss = 19,
		/// <summary>
		/// 英雄33版本 英雄收集进度天梯
		/// </summary>
		HeroCollection = 100,
		/// <summary>
		/// 道具33版本 装备收集进度天梯
		/// </summary>
		ItemCollection = 101,
		/// <summary>
		/// 城市33版本 完成地城数量进度天梯
		/// </summary>
		FirstCompleteTown = 102,
		/// <summary>
		/// 游戏币33版本 统计抽卡产出的稀有度进度天梯
		/// </summary>
		Lottery = 103
	}

	/// <summary>
	/// 语言种类
	/// </summary>
	[Serializable]
	public enum Language
	{
		/// <summary>
		/// Different codes from Destiny.Framework.LanguageType. JPN is 4 here but jpn is 0 there,
		/// and only ZHCN and zhCN share 1. Convert by name, not by casting.
		/// </summary>
		Unknown = 0,
		ZHCN = 1,
		KOR = 2,
		ZHTW = 3,
		JPN = 4,
	}

	/// <summary>
	/// 限时天梯条件类型
	/// </summary>
	[Serializable]
	public enum LimitLadderConditionType
	{
		/// <summary>
		/// 无类型
		/// </summary>
		None = 0,
		/// <summary>
		/// 要求等级
		/// </summary>
		RequireLevel = 1,
		/// <summary>
		/// 需要英雄ID
		/// </summary>
		HeroID = 2,
		/// <summary>
		/// 主城ID
		/// </summary>
		TownID = 3,
		/// <summary>
		/// 道具ID
		/// </summary>
		ItemID = 4,
	}

	/// <summary>
	/// 限时天梯(33版本商店)类型
	/// </summary>
	[Serializable]
	public enum LimitLadderType
	{
		/// <summary>
		/// 无类型
		/// </summary>
		None = 0,
		/// <summary>
		/// 等级达成类型
		/// </summary>
		LevelLadder = 1,
		/// <summary>
		/// 战力达成类型
		/// </summary>
		FightingLadder = 2,
		/// <summary>
		/// 首通任一主城达成
		/// </summary>
		FirstCompleteTown = 3,
		/// <summary>
		/// 收集图鉴(英雄)收集ID达成
		/// </summary>
		HeroCollectLadder = 4,
		/// <summary>
		/// 收集图鉴(道具)收集ID达成
		/// </summary>
		ItemCollectLadder = 5,
	}

	/// <summary>
	/// 御魂抽奖大奖模式
	/// </summary>
	[Serializable]
	public enum LotteryBigRewardMode
	{
		/// <summary>
		/// None (0) is the unset mode. Score (1) and Times (2) select which count the big-reward
		/// requirement is set in.
		/// </summary>
		None = 0,
		/// <summary>
		/// 配置为玩家积分要求
		/// </summary>
		Score = 1,
		/// <summary>
		/// 配置为抽卡次数要求
		/// </summary>
		Times = 2,
	}
	/// <summary>
	/// 御魂抽奖的模式
	/// </summary>
	[Serializable]
	public enum LotteryLoopMode
	{
		/// <summary>
		/// 普通抽卡模式
		/// </summary>
		Normal = 0,
		/// <summary>
		/// 得到奖励包含幻物需要重抽
		/// </summary>
		MustDropHero =1,
		/// <summary>
		/// 收益模式 开服活动中 收益不再是给钻石 一次就给10W钻 如果停止 一次卡将不会给钻石
		/// </summary>
		PayOff =2 ,
		/// <summary>
		/// 得到奖励包含额外的道具需要重抽
		/// </summary>
		ExtraItem =3,
	}
}
