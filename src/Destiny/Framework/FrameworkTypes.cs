/*
 * Shared framework types: callbacks for asset bundle loading, update checks and update progress,
 * enums for update results, comparison operators, serialization formats and VIP effects, and small
 * interfaces for data with an ID, a location, a random source or a string form.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Destiny.Framework
{
	/// <summary>
	/// 资源包加载完成回调
	/// </summary>
	public delegate void AssetBundleLoadDone(AssetBundle bundle);

	/// <summary>
	/// 更新检查结果回调
	/// </summary>
	public delegate void CheckUpdateResult(CheckResult result, string xmlName);

	/// <summary>
	/// 更新进度回调
	/// </summary>
	public delegate void UpdatePrograss(string currentText, int currentFinished, int totalToFinish);

	/// <summary>
	/// FAILURE is a separate value from NONEEDUPDATE, so a CheckUpdateResult callback can tell a
	/// failed check from one that found nothing to update.
	/// </summary>
	public enum CheckResult
	{
		NEEDUPDATE = 0,
		NONEEDUPDATE = 1,
		FAILURE = 2,
	}

	public enum Gender
	{
		Unknown = 0,
		Male = 1,
		Female = 2,
	}

	public interface IEncryptData
	{
		string EncryptKey { get; set; }
	}

	public interface IJSON
	{
		object ToJSON();
	}

	public interface ILanguage
	{
		int SourceID { get; set; }

		string Name { get; set; }

		List<TagText> TextList { get; set; }
	}

	public interface ILocation
	{
		int X { get; set; }

		int Y { get; set; }
	}

	public interface IRandom
	{
		int Chance { get; set; }
	}

	public interface IRandomUser
	{
		System.Random Random { get; set; }

		void InitializeRandom();
	}

	public interface IRedisData
	{
		string ID { get; set; }
	}

	public interface ISource
	{
		int SourceID { get; set; }

		string SourceName { get; }

		int SourceVersion { get; set; }

		void Initialize();
	}

	public interface ISourceEntity
	{
		string Serialize();

		void Deserialize(string data);
	}

	public enum LanguageType
	{
		jpn = 0,
		zhCN = 1,
	}

	/// <summary>
	/// The six values cover equality, inequality and the four orderings between two values.
	/// </summary>
	public enum Operator
	{
		Equal = 0,
		GreaterThan = 1,
		LessThan = 2,
		GreaterThanOrEqual = 3,
		LessThanOrEqual = 4,
		NotEqual = 5,
	}

	public enum RandomType
	{
		None = 0,
		RandomDay = 1,
	}

	public enum SerializeType
	{
		Normal = 0,
		ISourceEntity = 1,
		ISourceEntityList = 2,
		ISourceBytes = 3,
	}

	public enum SourceFileStorage
	{
		/// <summary>
		/// Unknown is 0, so a field of this type that is never assigned reads as Unknown rather
		/// than Excel.
		/// </summary>
		Unknown = 0,
		Excel = 1,
		ProtoFile = 2,
	}

	public enum VIPBuffType
	{
		None = 0,
		AFKValueIncrease = 1,
		SignMultiple = 2,
		SignFix = 3,
		HeroBagExtra = 4,
		DailyCopyBuyTimes = 5,
		BuyMoneyTimes = 6,
		ArenaChallengeTimes = 7,
		SoulShopRefreshTimes = 8,
		NormalShopRefreshTimes = 9,
		DiceMapTransportTimes = 10,
		SkipBattle = 11,
		DiceMapExtraDrop = 12,
		DailyCopyQuickAFKTimes = 13,
	}

	public enum VIPRewardType
	{
		None = 0,
		Once = 1,
		Daily = 2,
		DailyActivity = 3,
	}

	public enum ValidateMode
	{
		None = 0,
		Exception = 1,
		WriteLog = 2,
	}

	/// <summary>
	/// Unknown is 0, so a default-initialised value reads as not yet determined rather than NoNeed.
	/// </summary>
	public enum VersionUpdateInfo
	{
		Unknown = 0,
		NoNeed = 1,
		Need = 2,
	}

	public enum WeekMode
	{
		Regular = 0,
		SingleWeek = 1,
		DoubleWeek = 2,
		FirstWeekOfMonth = 3,
		LastWeekOfMonth = 4,
	}
}
