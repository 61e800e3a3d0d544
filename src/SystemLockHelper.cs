using System;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 系统解锁助手: when each game system opens, by gamer level or by the copy (campaign) whose
/// clearing opens it.
/// </summary>
public static class SystemLockHelper
{
    private const string LOCK_LEVEL_PATH = "Data/SystemLockLevel";

    private static Dictionary<SystemType, int> _unlockCopies = new Dictionary<SystemType, int>();
    private static Dictionary<SystemType, int> _lockLevels;

    /// <summary>
    /// The gamer level at which system opens, read once from the settings file
    /// Data/SystemLockLevel (a line a system: its SystemType name and its level); a system the
    /// file does not list opens from level 0.
    /// </summary>
    public static int GetSystemLockedLevel(SystemType system)
    {
        if (_lockLevels == null)
        {
            _lockLevels = new Dictionary<SystemType, int>();
            TextAsset asset = Resources.Load(LOCK_LEVEL_PATH) as TextAsset;
            foreach (string line in asset.text.Split('\n'))
            {
                string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2)
                {
                    _lockLevels[(SystemType)Enum.Parse(typeof(SystemType), parts[0])] = int.Parse(parts[1]);
                }
            }
        }
        int level;
        _lockLevels.TryGetValue(system, out level);
        return level;
    }

    /// <summary>
    /// Learns which copy opens which system from the loading tips shown the first time a
    /// system opens (LoadingTipSource.ShowFirstTimeFuncionOpen and its UnlockCampaign).
    /// </summary>
    public static void InitUnlockGuide()
    {
        _unlockCopies.Clear();
        foreach (LoadingTipSource tip in SourceCache<LoadingTipSource>.GetSourceList())
        {
            if (tip.ShowFirstTimeFuncionOpen != SystemType.None && tip.UnlockCampaign > 0)
            {
                _unlockCopies[tip.ShowFirstTimeFuncionOpen] = tip.UnlockCampaign;
            }
        }
    }

    /// <summary>
    /// True while the gamer's level is under the system's level, or the boss of its copy is not
    /// killed yet.
    /// </summary>
    public static bool IsSystemLock(SystemType system)
    {
        int copyID;
        if (_unlockCopies.TryGetValue(system, out copyID))
        {
            CopyHistory history = CopyHelper.GetCopyHistory(copyID);
            if (history == null || !history.IsBossKilled)
            {
                return true;
            }
        }
        return LocalCache.Gamer.Level < GetSystemLockedLevel(system);
    }

    /// <summary>
    /// True when a level-up from lastLevel to newLevel passed the system's level.
    /// </summary>
    public static bool IsSystemJustUnlock(SystemType system, int newLevel, int lastLevel)
    {
        int level = GetSystemLockedLevel(system);
        return level > 0 && lastLevel < level && newLevel >= level;
    }

    /// <summary>
    /// True when clearing copyID is what opens the system.
    /// </summary>
    public static bool IsSystemJustUnlockByCopy(SystemType system, int copyID)
    {
        int unlockCopy;
        return _unlockCopies.TryGetValue(system, out unlockCopy) && unlockCopy == copyID;
    }
}
