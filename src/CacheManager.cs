using System.Collections.Generic;
using Destiny.Framework;
using UnityEngine;

/// <summary>
/// Keeps loaded UI prefabs by path, and the dialog and guild-window instances that Confirm and
/// GuildUI share.
/// </summary>
public static class CacheManager
{
    private static Dictionary<string, GameObject> _prefabs = new Dictionary<string, GameObject>();

    public static ConfirmPanel Confirm__confirmPanel;
    public static RmbCostConfirmPanel Confirm__rmbCostConfirmPanel;
    public static AgeSettingPanel Confirm__setAgePanel;
    public static GuildContent GuildUI_Content;
    public static GuildUI GuildUI__instance;

    /// <summary>
    /// The prefab at path, loaded once.
    /// </summary>
    public static GameObject GetCache(string path)
    {
        GameObject prefab;
        if (!_prefabs.TryGetValue(path, out prefab) || prefab == null)
        {
            prefab = AssetBundleLoader.getInstance().GetLoadGameObject(path) as GameObject;
            _prefabs[path] = prefab;
        }
        return prefab;
    }
}
