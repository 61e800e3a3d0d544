/// <summary>
/// Game-wide settings. The server's GlobalVar reply (CoreDispatcher.GlobalVarInfo) sets the
/// times, switches and battle-skip levels; the ServerVersion and Tick replies set LoadingTipMode
/// and EnableEncrypt. Nothing else sets the rest, so they carry client defaults: small
/// sensible values, to be overwritten if the server ever sends them.
/// </summary>
public static class GlobalVar
{
    #region Set by the GlobalVar reply

    public static double StoryTalkTime;

    public static double GuildPointProsperityLoseWhenOverFull;

    public static double BattlePropertyBasicValue;

    /// <summary>
    /// Sign-in windows in minutes of the day, e.g. "600_720;1080_1200" (ActivityHelper).
    /// </summary>
    public static string SignTime = string.Empty;

    public static string ArenaCalculateTime = string.Empty;

    public static bool IsCDKeyOpen;

    public static bool IsChargeOpen;

    public static bool IsCheckEnable;

    public static int BattleSkip_Copy_VIPLevel;

    public static int BattleSkip_Copy_GamerLevel;

    public static int BattleSkip_Arena_VIPLevel;

    public static int BattleSkip_Arena_GamerLevel;

    public static int BattleSkip_DailyCopy_VIPLevel;

    public static int BattleSkip_DailyCopy_GamerLevel;

    public static int BattleSkip_VoidTest_VIPLevel;

    public static int BattleSkip_VoidTest_GamerLevel;

    #endregion

    #region Set by other replies

    /// <summary>
    /// 1 once a ServerVersion reply came; saved as LoadingMode.
    /// </summary>
    public static int LoadingTipMode;

    /// <summary>
    /// Whether battle info arrives AES-encrypted (Tick reply).
    /// </summary>
    public static bool EnableEncrypt;

    #endregion

    #region Client defaults

    /// <summary>
    /// The world chat channel name.
    /// </summary>
    public static string ChannelWorld = "world";

    public static int MaxGamerLevel = 100;

    public static int MaxVIPLevel = 15;

    /// <summary>
    /// A pause shorter than this asks nothing; one of AppPauseLogoutMinutes or more logs out.
    /// </summary>
    public static double AppPauseDelayMinutes = 5;

    public static double AppPauseLogoutMinutes = 60;

    /// <summary>
    /// Seconds to wait before asking for the AFK value again.
    /// </summary>
    public static int CopyAFKCakculateCD = 5;

    /// <summary>
    /// Seconds before a raid boss display is asked for again.
    /// </summary>
    public static int RaidBossRenewDisplayTime = 30;

    public static int MaxArenaChallengeTimes = 5;

    public static int DungeonMaxFloorPerDifficulty = 10;

    public static int TreasuremapInitNumber = 1;

    public static bool EnableIPhoneXFix = true;

    // Bag sizes: initial slots, most slots, slots one purchase adds and its RMB cost.
    public static int HiddenBagNumberInit = 200;

    public static int HiddenBagNumberMax = 200;

    public static int ItemBagNumberInit = 50;

    public static int ItemBagNumberMax = 200;

    public static int ItemBagNumberIncrease = 10;

    public static int ItemBagBuyCost = 50;

    public static int MaterialBagNumberInit = 50;

    public static int MaterialBagNumberMax = 200;

    public static int MaterialBagNumberIncrease = 10;

    public static int MaterialBagBuyCost = 50;

    public static int EnchantStoneBagNumberInit = 50;

    public static int EnchantStoneBagNumberMax = 200;

    public static int EnchantStoneBagNumberIncrease = 10;

    public static int EnchantStoneBagBuyCost = 50;

    public static int HeroBagNumberInit = 50;

    public static int HeroBagNumberMax = 200;

    public static int HeroBagNumberIncrease = 10;

    public static int HeroBagBuyCost = 50;

    public static int EquipBagNumberInit = 50;

    public static int EquipBagNumberMax = 200;

    public static int EquipBagNumberIncrease = 10;

    public static int EquipBagBuyCost = 50;

    public static int MoJingBagNumberInit = 50;

    public static int MoJingBagNumberMax = 200;

    public static int MoJingBagBuyCost = 50;

    #endregion
}
