using Destiny.Game;

/// <summary>
/// 系统解锁助手: the gamer level at which each game system opens.
/// </summary>
public static class SystemLockHelper
{
    /// <summary>
    /// The gamer level at which system opens. None of the config tables in this client holds
    /// unlock levels yet, so every system reads as open from level 0.
    /// </summary>
    public static int GetSystemLockedLevel(SystemType system)
    {
        return 0;
    }
}
