using System;
using System.Collections.Generic;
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
    /// The component at index in the cache, made with create and kept there when the cache has
    /// none yet (rows of a recycling list).
    /// </summary>
    public static T GetOrCreateNewComponent<T>(List<T> cache, int index, Func<T> create) where T : Component
    {
        while (cache.Count <= index)
        {
            cache.Add(null);
        }
        if (cache[index] == null)
        {
            cache[index] = create();
        }
        return cache[index];
    }
}
