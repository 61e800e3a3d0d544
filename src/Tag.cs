/*
 * Gathers the tag strings that other code passes to Unity tag lookups such as
 * GameObject.FindWithTag or CompareTag, so each tag is spelled in one place. Each string must
 * match a tag defined in the project's Tag Manager, because Unity raises an error when code looks
 * up or compares against an undefined tag. Several constant names differ from their strings, so
 * search by value when tracing a tag in scenes.
 */
using UnityEngine;

public class Tag{
	/// <summary>
	/// MainCamera and Player are tags built into Unity; Camera.main finds the camera tagged
	/// MainCamera.
	/// </summary>
	public const string MAIN_CAMERA = "MainCamera";
	public const string Player = "Player";
	public const string HUDText = "HUDText";
	public const string Enemy = "Enemy";
	public const string HPUIPanel = "HPUIPanel";
	public const string HUDTextPanel = "HUDTextPanel";

	public const string UICamera = "UICamera";
	public const string UI = "UI";
	public const string Tip = "Tip";
	
	public const string Wall = "Wall";
	public const string ESC_CHECKER = "EscChecker";
	public const string MESSAGE_PANEL = "MessagePanel";

	public const string MapPath = "MapPath";

	/// <summary>
	/// These window tags are short strings, such as Hero, that do not repeat the WINDOW suffix in
	/// their constant names.
	/// </summary>
	public const string HERO_WINDOW = "Hero";
	public const string PACKAGE_WINDOW = "Package";
	public const string QUEST_WINDOW = "Quest";
	public const string StoryHideUI = "StoryHideUI";
	public const string WORLDMAP = "Worldmap";
	public const string MAP_UNIT="MapUnit";

	/**转菊花的标记*/
	public const string TransformTag = "TransformTag";

	public const string GamerInfoContent = "GamerInfoContent";
	public const string SystemButtonContent = "SystemButtonContent";

	public const string BLUR_CAMERA = "BlurCamera";

	public const string SOUND = "SoundManager";

	public const string UIROOT = "UIRoot";

	//泡泡
	public const string BUBBLE = "Bubble";

	//包裹背包位置

	public const string PackagePos = "PackagePos";

	/**背景贴图*/
	public const string BGTexture = "BGTexture";

    public const string LOTTERY_CAMERA = "LotteryCamera";
}
