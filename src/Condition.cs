/*
 * Static helper for an unlock-condition dialog. Show takes a title, content, required game values,
 * required items and optional callbacks, and the private getter loads the unlock panel prefab from
 * CacheManager's cache.
 */
using System;
using System.Collections.Generic;
using Destiny.ConDegree;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 打开条件框
/// </summary>
public class Condition
{
    /// 获取UnlockPrefab
    private static GameObject getUnlockPrefab()
    {
        return CacheManager.GetCache("UI/Components/Common/UnlockPanel");
    }

    /// <summary>
    /// 显示
    /// </summary>
    public static void Show(string title, string content, List<GameValue> requireValues, List<MaterialItem> requireItems,
        Action okFun = null, Action cancelFun = null)
    {
    }
}
