using System;
using CinemaDirector;
using UnityEngine;

namespace Destiny.Game
{
	[Serializable]
	public enum ADPictureType
	{
		Normal = 0,
		LoginNotice = 1,
	}

	[Serializable]
	public enum AbilityLearnType
	{
		None = 0,
		Born = 1,
		Rank1 = 2,
		Rank2 = 3,
		Awaken = 4,
		Assist = 5,
	}

	[Serializable]
	public enum AbilityMoveType
	{
		None = 0,
		DefaultEnemy = 1,
		MoveToAllCenter = 2,
	}

	[Serializable]
	public enum AbilityType
	{
		/// <summary>
		/// Only Normal has an explicit value and the rest count up from it, so Destiny is 1 and
		/// PassiveAttribute is 6. Inserting a member in between shifts every later code.
		/// </summary>
		Normal = 0,
		Destiny,
		God,
		Trait,
		WeaponEnchant,
		Passive,
		PassiveAttribute
	}

	[Serializable]
	public enum AbstractType
	{
		StatusType = 0,
		AbilityType = 1,
	}

	/// <summary>活动状态</summary>
	[Serializable]
	public enum ActivityStatus
	{
		/// <summary>等待开始</summary>
		Waiting = 0,
		/// <summary>活动暂停</summary>
		Pause = Waiting + 5,
		/// <summary>活动开启</summary>
		Open = Waiting + 1,
		/// <summary>活动进行中</summary>
		Ongoing = Waiting + 2,
		/// <summary>活动关闭</summary>
		Closed = Waiting + 3,
		/// <summary>奖励阶段</summary>
		Reward = Waiting + 4,
		/// <summary>未知</summary>
		Unknown = 9,
	}

	[Serializable]
	public enum AnimateSingType
	{
		/// <summary>
		/// 吟唱类型
		/// </summary>
		None = 0,
		/// <summary>
		/// 从头吟唱
		/// </summary>
		Sing = 1,
		/// <summary>
		/// 直接切换动画
		/// </summary>
		Last = 2
	}

	[Serializable]
	public enum AnimateType
	{
		/// <summary>
		/// Codes are explicit and not in name order. Attack03 is 15, not 2, so don't derive an
		/// animation code from its position or its name.
		/// </summary>
		Attack01 = 0,
		Attack02 = 1,
		Dead = 2,
		Idle = 3,
		Run = 4,
		Skill01 = 5,
		Skill02 = 6,
		Skill03 = 7,
		Skill04 = 8,
		Skill05 = 9,
		Skill06 = 10,
		Skill07 = 11,
		Takeattack = 12,
		Win = 13,

		/// <summary>
		/// None sits at 14, so default(AnimateType) is Attack01, not None. Set None explicitly when
		/// no animation is wanted.
		/// </summary>
		None = 14,

		/// <summary>
		/// Codes after None continue from 15 to 31. Append new members after Walk so existing codes
		/// keep their meaning.
		/// </summary>
		Attack03 = 15,
		Attack04 = 16,
		Attack05 = 17,
		Attack06 = 18,
		Attack07 = 19,
		Attack08 = 20,
		Attack09 = 21,
		Attack10 = 22,
		Plot01 = 23,
		Plot02 = 24,
		Plot03 = 25,
		stunt = 26,
		stunt1 = 27,
		Idle01 = 28,
		Idle02 = 29,
		Plot04 = 30,
		Walk = 31,
	}
	[Serializable]
	public enum AreaDramaType
	{
		None = 0,

		ShowBubble = 1,

		ShowMultipleBubble = 2,

		NPCMoveToTown = 3,

		CameraMoveTo = 4,

		/// <summary>
		/// 模拟进度条
		/// </summary>
		ProgressBar = 5,

		/// <summary>
		/// 播放特效
		/// </summary>
		PlayEffect = 6,

		/// <summary>
		/// 创建NPC
		/// </summary>
		CreateNPC = 7,
		/// <summary>
		/// 播放NPC动作
		/// </summary>
		PlayNPCAction = 8,
		EnterCampaign = 9,
		Shake = 10,
		KillUnit = 11,
	}

	/// <summary>谁进行角斗士排名</summary>
	[Serializable]
	public enum ArenaGamerRank
	{
		/// <summary>
		/// None is 0, and the named tiers rise in declared order from Copper 1 to Master 6.
		/// </summary>
		None = 0,
		/// <summary>青铜</summary>
		Copper = 1,
		/// <summary>白银</summary>
		Silver = 2,
		/// <summary>金</summary>
		Gold = 3,
		/// <summary>白金</summary>
		Platinum = 4,
		/// <summary>钻石</summary>
		Diamond = 5,
		/// <summary>大师</summary>
		Master = 6,
	}

	/// <summary>角斗士类型</summary>
	[Serializable]
	public enum ArenaGamerType
	{
		/// <summary>NPC</summary>
		NPC = 0,
		/// <summary>玩家</summary>
		Gamer = 1,
	}

	[Serializable]
	public enum ArenaGroupType
	{
		/// <summary>普通竞技场</summary>
		Normal = 0,
		/// <summary>王者赛</summary>
		Kingsman = 1,
	}

	[Serializable]
	public enum AttributeType
	{
		/// <summary>
		/// Codes are sparse and grouped (1–4, 10–14, 31–94, 700–701), so don't use them as array
		/// indexes or loop over a numeric range. The gaps have no member.
		/// </summary>
		Unknown = 0,
		None = -1,

		/// <summary>生命力</summary>
		HitPoint = 1,

		/// <summary>生命力上限</summary>
		MaxHitPoint = 2,

		/// <summary>怒气</summary>
		Rage = 3,

		/// <summary>怒气上限</summary>
		MaxRage = 4,

		/// <summary>移动速度 (场景移动速度)</summary>
		MoveSpeed = 10,

		/// <summary>坚韧</summary>
		PhysicalDefense = 12,

		/// <summary>剑气</summary>
		PhysicalAttack = 14,

		/// <summary>无效化 穿透</summary>
		IgnoreDefend_Percent = 31,

		/// <summary>命中</summary>
		HitChance_Percent = 51,

		/// <summary>格挡</summary>
		ParryChance_Percent = 53,

		/// <summary>暴击</summary>
		CriticalChance_Percent = 55,

		/// <summary>暴击伤害</summary>
		CriticalDamage_Percent = 56,

		/// <summary>碎星</summary>
		ReduceTakenCriticalDamage_Percent = 65,

		/// <summary>吸收伤害值</summary>
		AbsorbDamage = 67,

		/// <summary>增加个性伤害比例 1%</summary>
		AddtionalDamageThousandTimes_1_Percent = 80,

		/// <summary>增加个性伤害比例 2%</summary>
		AddtionalDamageThousandTimes_2_Percent = 81,

		/// <summary>增加个性伤害比例 3%</summary>
		AddtionalDamageThousandTimes_3_Percent = 82,

		/// <summary>增加个性伤害比例 4%</summary>
		AddtionalDamageThousandTimes_4_Percent = 83,

		/// <summary>增加个性伤害比例 5%</summary>
		AddtionalDamageThousandTimes_5_Percent = 84,

		/// <summary>增加个性伤害比例 6%</summary>
		AddtionalDamageThousandTimes_6_Percent = 85,

		/// <summary>增加万分比效果命中</summary>
		ProbabilityHit_Percent = 90,

		/// <summary>增加万分比效果抵抗</summary>
		ProbabilityResist_Percent = 91,

		/// <summary>增加万分比效果</summary>
		AbilityEffect_Percent = 92,

		/// <summary>免疫限制行为效果抗性</summary>
		ImmuneControl_Percent = 93,

		/// <summary>免疫所有负面效果抗性</summary>
		ImmuneAllControl_Percent = 94,

		/// <summary>增加伤害比例</summary>
		IncreaseDamage_Percent = 700,

		/// <summary>减少物理伤害</summary>
		ReducePhysicalDamage_Percent = 701,
	};

	[Serializable]
	public enum BagPackageType
	{
		/// <summary>
		/// None (0) matches no listed bag. The bag kinds are 1–7.
		/// </summary>
		None = 0,
		/// <summary>
		/// 隐藏背包类型
		/// </summary>
		Hidden = 1,
		/// <summary>
		/// 物品背包
		/// </summary>
		Item = 2,
		/// <summary>
		/// 材料背包
		/// </summary>
		Material = 3,
		/// <summary>
		/// 宝玉碎片背包
		/// </summary>
		EnchantStone = 4,
		/// <summary>
		/// 英雄背包
		/// </summary>
		Hero = 5,
		/// <summary>
		/// 魂石背包
		/// </summary>
		MoJing = 6,
		/// <summary>
		/// 装备背包
		/// </summary>
		Equip = 7,
	}


	[Serializable]
	public enum BasicRoleRequirementType
	{
		None = 0,
		/// <summary>
		/// 英雄定位
		/// </summary>
		BasicRole = 1,
		/// <summary>
		/// 英雄定位类型
		/// </summary>
		BasicRoleType = 2,
		/// <summary>
		/// 英雄性别
		/// </summary>
		Gender = 3,
		/// <summary>
		/// 伤害属性
		/// </summary>
		DamageAttribute = 4,
	}

	[Serializable]
	public enum BasicRoleType
	{
		None = 0,
		/// <summary>
		/// 输出
		/// </summary>
		Attack = 1,
		/// <summary>
		/// 防守
		/// </summary>
		Defence = 2,
	}

	[Serializable]
	public enum BattleConditionType
	{
		/// <summary>
		/// Zero means no condition, so a field left unset reads as None rather than as any control
		/// effect.
		/// </summary>
		None = 0,

		/// <summary>
		/// 眩晕
		/// </summary>
		Stun = 1,
		/// <summary>
		/// 定身 不能移动
		/// </summary>
		Immobilize = 2,
		Sleep = 3,
		/// <summary>
		/// 减速
		/// </summary>
		Slow = 4,
		/// <summary>
		/// 封魔 不能使用技能
		/// </summary>
		UnableToUseAbility = 5,
		/// <summary>
		/// 封印 不能使用必杀技
		/// </summary>
		Seal = 6,
		/// <summary>
		/// 无敌
		/// </summary>
		Invincible = 7,
		/// <summary>
		/// 不死
		/// </summary>
		Undead = 8,
		/// <summary>
		/// 残血保护
		/// </summary>
		OneHpHurt = 9,
		Change = 10,
		Taunt = 11,
		AntiMagic = 12,
		/// <summary>
		/// 无法攻击
		/// </summary>
		CannotAttack = 13,
		CounterSpell = 14,
		/// <summary>
		/// 禁疗
		/// </summary>
		StopHealth = 15,
		/// <summary>
		/// 控制免疫 不会受到任何类别控制技能影响
		/// </summary>
		CannotControl = 16,
		/// <summary>
		/// 被控制时仍可释放技能
		/// </summary>
		CanCastSkillWhenControled = 17,
		/// <summary>
		/// 增程 禁止被增加射程
		/// </summary>
		StopAddRange = 18,
		/// <summary>
		/// 防御无效 无视防御值
		/// </summary>
		DefendDebuff = 19,
		/// <summary>
		/// 针对技能锁定
		/// </summary>
		LockAbility = 20,
		/// <summary>
		/// 针对技能增益
		/// </summary>
		ImmunityBreakAbility = 21,
		/// <summary>
		/// 禁止友方技能选取
		/// </summary>
		NoSelectByFriend = 22,
		/// <summary>
		/// 动作暂停
		/// </summary>
		StopAnim = 23,
		/// <summary>
		/// 冻结
		/// </summary>
		Frozen = 24,
		Charm = 25,
		FrozenNoLock = 26,
		/// <summary>
		/// 抗冻结 免疫冻结
		/// </summary>
		ImmuneFrozen = 27,
		/// <summary>
		/// 免疫沉默状态
		/// </summary>
		ImmuneSilence = 28,
		/// <summary>
		/// 免疫眩晕状态
		/// </summary>
		ImmuneStun = 29,
	}

	/// <summary>
	/// No member is 0, so default(BattleEffectEnterType) is an unnamed value. Enum.IsDefined
	/// returns false for it, and a switch falls through to default.
	/// </summary>
	public enum BattleEffectEnterType
	{
		/// <summary>
		/// 前入
		/// </summary>
		Left = 1,
		/// <summary>
		/// 后入
		/// </summary>
		Right = 2,
		/// <summary>
		/// 并入
		/// </summary>
		Next = 3,
	}

	/// <summary>
	/// It has no access modifier, so this enum is internal to its assembly, unlike the public types
	/// around it.
	/// </summary>
	enum BattleEffectShowType
	{
		BeHurt = 0,
		MaskSkill = 1,
		GeneralDead = 2,
		/// <summary>
		/// 效果展示类型
		/// </summary>
		Effect = 3,
		/// <summary>
		/// 技能效果类型
		/// </summary>
		AbilityEffect = 4,
		/// <summary>
		/// 开始循环结束
		/// </summary>
		BeginLoopEnd = 5,
	}

	[Serializable]
	public enum BattleLogType
	{
		/// <summary>
		/// Codes run 0–45 without gaps. Add new log kinds after RandomCriticalChance so recorded
		/// codes keep their meaning.
		/// </summary>
		AttributeInit = 0,
		AttributeApplyGod = 1,
		AttributeFromSet = 2,
		AbilityInit = 3,
		CastAbility = 4,
		DoAbilityEffect = 5,
		RoundStart = 6,
		PetEnergyChange = 7,
		UnitTurnStart = 8,
		TriggerStatus = 9,
		TriggerCondition = 10,
		UnitAttributeChange = 11,
		NormalAttack = 12,
		StatusElapsed = 13,
		UnitAttributeChangeByStatusRemove = 14,
		StatusRemove = 15,
		UnitTurnEnd = 16,
		RoundEnd = 17,
		BattleEnd = 18,

		/// <summary>
		/// A second group starts here and continues the same numbering at 19.
		/// </summary>
		Order = 19,
		GetTarget = 20,
		CalDefend = 21,
		SkillDamage = 22,
		ApplyDamage = 23,
		ApplyHeal = 24,
		Parry = 25,
		Critical = 26,
		Absorb = 27,
		HPChange = 28,
		DamagePercent = 29,
		HealPercent = 30,
		HealPercentByDamage = 31,
		ChangeDamage = 32,
		SelectTarget = 33,
		IfCritical = 34,
		IfDirect = 35,
		IfNormalAttack = 36,
		BulletParticle = 37,
		UnitParticle = 38,
		AddStatus = 39,
		AddTriggerAbility = 40,
		TriggerAbility = 41,
		IfTrue = 42,
		RandomFilterChance = 43,
		RandomHitChance = 44,
		RandomCriticalChance = 45,
	}

	[Serializable]
	public enum BattleMode
	{
		/// <summary>
		/// 不指定挑战模式
		/// </summary>
		None = 0,
		/// <summary>
		/// 消灭终极大boss模式
		/// </summary>
		KillFinalBoss = 1,
		/// <summary>
		/// 消灭关卡定制大boss模式
		/// </summary>
		KillCopyBoss = 2,
		/// <summary>
		/// 保护盟友模式
		/// </summary>
		ProtectAlliance = 3,
		/// <summary>
		/// 防御模式
		/// </summary>
		Defence = 4,
		/// <summary>
		/// 追击模式
		/// </summary>
		FollowAttack = 5,

		/// <summary>
		/// QTE模式
		/// </summary>
		QTE = 6,
		/// <summary>
		/// 宝玉镶嵌类型的魂石秘境
		/// </summary>
		FixStone = 7,
	}

	[Serializable]
	public enum BattleResultStatus
	{
		None = 0,
		Win = 1,
		Lose = 2,
	}

	/// <summary>
	/// Values are contiguous 0–19. The numbers, not the names, identify a record kind, so append
	/// new kinds rather than insert them.
	/// </summary>
	public enum BattleRoundRecordType
	{
		GroupStart = 0,
		RoundStart = 1,
		TurnStart = 2,
		TurnEnd = 3,
		CastEnergyAbility = 4,
		CastNormalAbility = 5,
		NormalAttack = 6,
		CastPetAbility = 7,
		SetPetEnergy = 8,
		TriggerAbilty = 9,
		AttributeChange = 10,
		AddStatus = 11,
		RemoveStatus = 12,
		HPChange = 13,
		PlayParticleWithUnit = 14,
		PlayParticleOnPosition = 15,
		PlayParticleBullet = 16,
		PlayParticleLink = 17,
		AttributeSet = 18,
		PlayParticleBulletNoTarget = 19,
	}

	[Serializable]
	public enum BattleStatusType
	{
		/// <summary>
		/// Permanence is 0, so an unset status type reads as Permanence, not Buff.
		/// </summary>
		Permanence = 0,
		Buff = 1,
		Debuff = 2,
		Halo = 3,
		LastDebuff = 4,
		LastBuff = 5,
		DebuffCantDispel = 6,
		BuffCantDispel = 7,
	}

	[Serializable]
	public enum BattleTriggerType
	{
		None = 0,
		BattleStart = 1,
		/// <summary>
		/// 角色动作关键帧
		/// </summary>
		UnitActKeyFrame = 3,
		BulletHit = 4,
		/// <summary>
		/// Declared after 3 and 4 but valued 2. Values are explicit, so declaration order has no
		/// effect on the codes.
		/// </summary>
		UnitActionBefore = 2,
		/// <summary>
		/// Codes from 100 up form a separate block from the 1–4 ones.
		/// </summary>
		StatusAcquired = 100,
		StatusRemoved = 101,
		AfterUnitCastEnergyAbility = 102,
		BeforeUnitApplyDamageToHP = 103,
		UnitDead = 104,
		AfterUnitHPChange = 105,
		AfterUnitApplyDamageToHP = 106,
		AfterAttack = 107,
	}

	[Serializable]
	public enum BattleType
	{
		Unknown = 0,
		Copy = 1,
		RaidBossSingle = 2,
		Arena = 3,
		VoidTest = 4,
		RaidBossActivity = 5,
		RaidBossGuild = 6,
		DailyCopy = 7,
		Dungeon = 8,
		DiceMap = 9,
	}
	/// <summary>
	/// Codes fall in groups (1–3, 10–11, 20–34, 200–201, 300). Put new entries in a group's free
	/// range rather than renumbering.
	/// </summary>
	public enum BattleVar
	{
		Unknown = 0,
		Power = 1,
		Ability = 2,
		SelectAreaID = 3,

		/// <summary>
		/// 战斗力原始值
		/// </summary>
		PowerLevelValue = 10,
		/// <summary>
		/// 技能释放间隔
		/// </summary>
		CastTime = 11,

		TakingDamage = 20,
		TakingDamageType = 21,
		TakingHealing = 22,
		TotalDamage = 23,
		RageBonus = 24,
		IncreaseDamage = 30,
		StatusInitialValue = 31,
		IncreaseHealing = 32,
		StatusAttributeList = 33,
		UnitNameList = 34,

		IsCritical = 200,
		/// <summary>
		/// 格挡
		/// </summary>
		IsBlocked = 201,

		PosRecord = 300,
	}

	[Serializable]
	public enum ChargeConfigType
	{
		/// <summary>
		/// Unknown is 0, so a charge config whose type was never set stays distinct from Diamond
		/// (1).
		/// </summary>
		Unknown = 0,
		Diamond = 1,
		MonthCard1 = 2,
		MonthCard2 = 3,
		LevelInvestment = 4,
		RMBShop = 5,
		OnceGift = 6,
		RMBShop_SAC = 7,
	}

	[Serializable]
	public enum ClientLogKeyType
	{
		Normal = 0,
		PackageWindowItemList = 1,
		HeroWindowHeroList = 2,
		QuestWindowQuestList = 3,
		SmithyWindow = 4,
	}

	/// <summary>
	/// Same fields as Destiny.BattleRound.ColorConfig but a separate type in another namespace. The
	/// two do not convert into each other.
	/// </summary>
	internal struct ColorConfig
	{
		public int Frame;
		public UnityEngine.Vector4 Color;
	}
}
