/*
 * Enums for battle effect detail level and for how a battle ability is triggered, plus the loading
 * and command contracts used by battle rounds.
 */
namespace Destiny.BattleRound
{
	/// <summary>
	/// 特效级别
	/// </summary>
	public enum EffectLevelType
	{
		None = 0,
		Low = 1,
		Hight = 2,
	}

	//战斗触发技能类型
	public enum TriggerAbilityType
	{
		Normal = 0,
		AttackBack = 1,
		ComboAttack = 2,
	}
}

namespace Destiny.BattleRound
{
	/// <summary>
	/// Pairs a frame number with a Vector4 colour value.
	/// </summary>
	internal struct ColorConfig
	{
		public int Frame;
		public UnityEngine.Vector4 Color;
	}

	/// <summary>
	/// 战斗加载接口
	/// </summary>
	internal interface IBattleRoundLoad
	{
		void Load();

		int GetProgress();
	}

	/// <summary>
	/// 战斗指令接口
	/// </summary>
	public interface ICommand
	{
		void SetData(Destiny.Game.BattleRecord record);

		void Excute();
	}
}
