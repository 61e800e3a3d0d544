/*
 * Resolves each named Unity layer to its integer index when the class is first used and keeps it
 * in a public static field, so other code can set or test a GameObject's layer without repeating
 * string lookups. LayerMask.NameToLayer returns -1 for a name not defined in the project's layer
 * settings, so a missing layer gives -1 instead of an error.
 */
using UnityEngine;

public class Layer{
	/// <summary>
	/// Each value is a layer index from 0 to 31, not a bit mask; shift 1 left by it to build a mask
	/// for raycasts or camera culling.
	/// </summary>
	public static int Default = LayerMask.NameToLayer("Default");
	public static int Terrain = LayerMask.NameToLayer("Terrain");
	public static int Item = LayerMask.NameToLayer("Item");
	public static int Monster = LayerMask.NameToLayer("Monster");
	public static int HeroSkill = LayerMask.NameToLayer("HeroSkill");
	public static int UI = LayerMask.NameToLayer("UI");
	public static int Unit = LayerMask.NameToLayer("Unit");
	public static int Slider = LayerMask.NameToLayer("Slider");
	public static int MapObstacle = LayerMask.NameToLayer("MapObstacle");
	public static int Pet = LayerMask.NameToLayer("Pet");
	public static int Homeland = LayerMask.NameToLayer("Homeland");
	public static int BattleMap = LayerMask.NameToLayer("BattleMap");
	public static int NPC = LayerMask.NameToLayer("NPC");
	public static int NoMonster = LayerMask.NameToLayer("NoMonster");
	public static int Fog = LayerMask.NameToLayer("Fog");
	public static int Campaign = LayerMask.NameToLayer("Campaign");
	public static int Novice = LayerMask.NameToLayer("Novice");
	public static int EffectOverUI = LayerMask.NameToLayer("EffectOverUI");
	public static int ItemObstacle = LayerMask.NameToLayer("ItemObstacle");
	public static int NGUI = LayerMask.NameToLayer("NGUI");
	public static int EffectDownUI = LayerMask.NameToLayer("EffectDownUI");
	public static int ShareUI = LayerMask.NameToLayer("ShareUI");
    public static int Loading = LayerMask.NameToLayer("Loading");
}
