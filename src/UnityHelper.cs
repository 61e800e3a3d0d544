using System;
using System.Collections.Generic;
using Destiny.Framework;
using UnityEngine;

/// <summary>
/// Unity 助手
/// </summary>
public static class UnityHelper
{
    /// <summary>
    /// An enum member's name.
    /// </summary>
    public static string EnumToString<T>(this T value)
    {
        return value.ToString();
    }

    /// <summary>
    /// The component at index of the cache, made with create (and kept in the cache) for every
    /// missing index up to it.
    /// </summary>
    public static T GetOrCreateNewComponent<T>(List<T> cache, int index, Func<T> create)
    {
        while (cache.Count <= index)
        {
            cache.Add(create());
        }
        return cache[index];
    }

    /// <summary>
    /// Turns the component's GameObject on or off; a missing or destroyed one is left alone.
    /// </summary>
    public static void SetGOActive(this Component component, bool active)
    {
        if (component != null)
        {
            SetGOActive(component.gameObject, active);
        }
    }

    public static void SetGOActive(this GameObject go, bool active)
    {
        if (go != null && go.activeSelf != active)
        {
            go.SetActive(active);
        }
    }

    /// <summary>
    /// A copy of the prefab at path from loader, put at the origin of parent at scale 1, and its
    /// T component; null when there is no such prefab.
    /// </summary>
    public static T CreateContent<T>(AssetBundleLoader loader, string path, Transform parent) where T : Component
    {
        GameObject go = loader.CreateGameObject(path);
        if (go == null)
        {
            return null;
        }
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go.GetComponent<T>();
    }
}
