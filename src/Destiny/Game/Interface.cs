using System.Collections.Generic;

namespace Destiny.Game
{
	/// <summary>
	/// 骰子地图事件接口
	/// </summary>
	public interface IDiceMapEvent
	{
		/// <summary>
		/// 骰子地图事件类型
		/// </summary>
		/// <value>The type of the event.</value>
		DiceMapEventType EventType { get;  }
		/// <summary>
		/// 骰子地图显示的事件类型
		/// </summary>
		/// <value>The type of the display event.</value>
		DiceMapEventType DisplayEventType { get;  }
		/// <summary>
		/// 事件所在位置
		/// </summary>
		/// <value>The position.</value>
		int Position {get;set;}
		/// <summary>
		/// 转化为发包信息
		/// </summary>
		/// <returns>The display.</returns>
		DiceMapEventDisplay ToDisplay();
	}

	/// <summary>
	/// 效果来源接口，方便进行一些同一段处理
	/// </summary>
	public interface IEffectUser
	{
		/// <summary>
		/// EffectValues are strings, so any numeric parameter is parsed by whoever reads it, and a
		/// malformed string fails there, not here.
		/// </summary>
		int EffectID { get; set; }

		/// <summary>
		/// A settable list may be null or empty, so check it before indexing.
		/// </summary>
		List<string> EffectValues { get; set; }

		/// <summary>
		/// Getter only, so the effect source cannot be replaced through this interface.
		/// </summary>
		EffectSource Data { get; }
	}

	/// <summary>
	/// 等级经验接口
	/// </summary>
	public interface IExpUser
	{
		/// <summary>
		/// 等级
		/// </summary>
		/// <value>The level.</value>
		int Level { get; set; }
		/// <summary>
		/// 经验
		/// </summary>
		/// <value>The exp.</value>
		long Exp { get; set; }
		/// <summary>
		/// 最大等级
		/// </summary>
		/// <value>The max level.</value>
		int MaxLevel { get; }
	}

	/// <summary>
	/// 给GuildMessage使用的接口
	/// </summary>
	public interface IGuildMessage {
		//公会消息类型
		GuildMessageType Type { get; set; }
		//日期
		System.DateTime Date { get; set; }
		//是否已经失效
		bool HasExpired { get; set; }
	}

	/// <summary>
	/// 英雄接口
	/// </summary>
	internal interface IHero
	{
		/// <summary>
		/// Internal, so only code in this assembly can implement or see it. ToUIData returns
		/// object, so callers cast to the type they expect.
		/// </summary>
		int HeroID { get; set; }

		/// <summary>
		/// 转化成前端英雄列表展示用的数据
		/// </summary>
		/// <returns></returns>
		object ToUIData();
	}

	/// <summary>
	/// 基本天梯接口
	/// </summary>
	public interface ILadder
	{
		/// <summary>
		/// 操作用GUID
		/// </summary>
		/// <value>The key.</value>
		System.Guid Key { get; set; }
		/// <summary>
		/// 排行
		/// </summary>
		/// <value>The rank.</value>
		int Rank { get; set; }
		/// <summary>
		/// 之前排行
		/// </summary>
		/// <value>The previous rank.</value>
		int PreviousRank { get; set; }
		/// <summary>
		/// 比较值
		/// </summary>
		/// <value>The compare value.</value>
		long CompareValue { get; set; }
	}

	/// <summary>
	/// 物品目标进度管理（比如第一章第一节完成度；那么第一章第一节只作为容器没有Type等属性；用返回type的list区分的汇总群体数据）
	/// </summary>
	public interface IObjectiveUser
	{
		/// <summary>
		/// 立马起源ID
		/// </summary>
		/// <value>The source I.</value>
		int SourceID { get; set; }
		/// <summary>
		/// 目标进度
		/// </summary>
		/// <value>The objective list.</value>
		List<Objective> ObjectiveList { get; set; }
	}

	/// <summary>
	/// 物品具体任务要求和物品
	/// </summary>
	public interface IProgress
	{
		/// <summary>
		/// 任务集ID
		/// </summary>
		/// <value>The source I.</value>
		int SourceID { get; set; }
		/// <summary>
		/// 具体目标进度
		/// </summary>
		/// <value>The objective list.</value>
		System.Collections.Generic.List<ProgressObjective> ObjectiveList { get; set; }
		/// <summary>
		/// 是否暂停
		/// </summary>
		/// <value><c>true</c> if this instance is pause; otherwise, <c>false</c>.</value>
		bool IsPause { get; set; }
	}

	/// <summary>
	/// 物品任务进度使用者（比如TypeProgress，EquipProgress这些结果数据基础需求数据）
	/// </summary>
	public interface IProgressUser<T> where T:IProgress
	{
		/// <summary>
		/// 任务集类型
		/// </summary>
		/// <value>The type of the progress.</value>
		ProgressType ProgressType { get; }
		/// <summary>
		/// 任务集列表(如果是TypeProgress，这块代表列表);
		/// 如果是CopyProgress这个代表完成的关卡ID；EquipProgress这个代表选取的特殊Item；Objectives这块数据无意义空白保留；
		/// </summary>
		/// <value>The progress list.</value>
		List<T> ProgressList { get; set; }
	}

	/// <summary>
	/// 物品末尾出产接口
	/// </summary>
	public interface IReward
	{
		/// <summary>
		/// 出产ID
		/// </summary>
		/// <value>The reward I.</value>
		int RewardID { get; set; }
		/// <summary>
		/// 常规出产 ValueItem
		/// </summary>
		/// <value>The reward value list.</value>
		List<GameValue> RewardValueList { get; set; }
		/// <summary>
		/// 出产物品
		/// </summary>
		/// <value>The reward item list.</value>
		List<Item> RewardItemList { get; set; }
	}

	/// <summary>
	/// 出产物品中的一类物品
	/// </summary>
	public interface IRewardObject
	{
		/// <summary>
		/// Implementers need only expose a settable rarity.
		/// </summary>
		Rarity MRarity { get; set; }
	}

	/// <summary>
	/// 英雄道具背包
	/// </summary>
	public interface IBagPackage<T>
	{
		/// <summary>
		/// 一类背包的所有物品
		/// </summary>
		/// <value>The package item list.</value>
		List<T> ItemList { get; set; }
		/// <summary>
		/// 购买的格子数目
		/// </summary>
		/// <value>The num of buy packages.</value>
		int BuyBagNum { get; set; }
		/// <summary>
		/// 最大格子-初始格子=额外格子=背包实际的格子数目计算依据
		/// </summary>
		/// <value>The num of max packages.</value>
		int MaxBagNum { get; }
		/// <summary>
		/// 初始化的背包数
		/// </summary>
		/// <value>The num of min packages.</value>
		int InitBagNum { get; }
		/// <summary>
		/// 背包次数
		/// </summary>
		/// <value>The buy times.</value>
		int BuyTimes { get; set; }
		/// <summary>
		/// 背包类型
		/// </summary>
		/// <value>The type of the item.</value>
		BagPackageType Type { get; }
		// <summary>
		// 额外背包
		// </summary>
		// <value>The other.</value>
		int ExtraBagNum {get;set;}
	}
	/// <summary>
	/// 战斗效果
	/// </summary>
	public interface IBattleEffectUser{
		/// <summary>
		/// 效果进入类型处理
		/// </summary>
		/// <value>The effect list.</value>
		List<BattleEffect> EffectList{ get; set; }
		/// <summary>
		/// 战斗触发剧情技能
		/// </summary>
		/// <value>The trigger list.</value>
		Dictionary<BattleTriggerType,BattleEffect> BattleEffectList{ get; set; }
		/// <summary>
		/// 修正值代表的术语缩写
		/// </summary>
		/// <value>The modifier prefix.</value>
		char ModifierPrefix{ get; }
		/// <summary>
		/// 修正值ID
		/// </summary>
		/// <value>The modifier I.</value>
		int ModifierID { get; }
	}

	/// <summary>
	/// 声音预加载接口
	/// </summary>
	internal interface ISoundPlay
	{
		/// <summary>
		/// Internal to this assembly, like IHero.
		/// </summary>
		void PreLoadSound();
	}
}
