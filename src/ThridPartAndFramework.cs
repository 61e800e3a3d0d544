/*
 * Groups the app id and key for the voice service as compile-time constants.
 */
using UnityEngine;

/**第三方服务和游戏框架的静态文件*/
public class ThridPartAndFramework {
	/**腾讯语音服务*/
	public const string gvoice_app_id = "YOUR_GVOICE_APP_ID";
	public const string gvoice_app_key = "YOUR_GVOICE_APP_KEY";

}
