using System;
using System.Collections.Generic;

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
}
