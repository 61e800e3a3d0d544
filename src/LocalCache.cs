using System;
using System.Collections;
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// The client's state for this session: the gamer, versions and channels.
/// </summary>
public static class LocalCache
{
    public static LocalGamer Gamer = new LocalGamer();

    /// <summary>
    /// The client's version, sent at login and on reconnect.
    /// </summary>
    public static string Version = Application.version;

    public static string ChargeChannel = string.Empty;

    public static string PatchUrl;

    public static bool StopHeartBeat;

    /// <summary>
    /// The server's version and patch data (ServerVersion reply).
    /// </summary>
    public static string ServerVersion;

    public static VersionData VersionData;

    /// <summary>
    /// Strings 2 and 3 of the GlobalVar reply, kept under the names the code gives them.
    /// </summary>
    public static string EIXU_wno;

    public static string MOE_howyCT;

    public static string ImagePrefix;

    /// <summary>
    /// The battle key of the last Tick reply.
    /// </summary>
    public static string BattleEncryptKey;

    /// <summary>
    /// AES key and IV that CopyEnter decrypts the battle info with when GlobalVar.EnableEncrypt
    /// is on: the Tick reply's battle key, and its first 16 characters.
    /// </summary>
    public static string EncryptKey { get { return BattleEncryptKey; } }

    public static string EncryptIV { get { return BattleEncryptKey.Substring(0, 16); } }

    /// <summary>
    /// The UniqueID of the battle entered last.
    /// </summary>
    public static Guid CurrentBattleID;

    /// <summary>
    /// The account and SDK tag of the last BindGamer reply.
    /// </summary>
    public static string UserName;

    public static string SDKTag;

    /// <summary>
    /// RMB-buys-RMB gains queued by DepositGain until they are shown.
    /// </summary>
    public static List<GameValue> CacehGainValue = new List<GameValue>();

    public static string ActivityNoticeURL;

    /// <summary>
    /// The decoded activity notice JSON; null until it is fetched.
    /// </summary>
    public static ArrayList ActivityNoticeData;

    /// <summary>
    /// Copy chapters by ID; FixDataManager.FixedCopyChapterData fills it.
    /// </summary>
    public static Dictionary<int, ChapterSource> DicCopyChapterTable = new Dictionary<int, ChapterSource>();

    public static int ServerWebPort;

    /// <summary>
    /// The server time of the last profile or time reply, the realtimeSinceStartup at that
    /// moment, and the server clock minus the device clock in seconds.
    /// </summary>
    public static DateTime ServerDateTime;

    public static float ClientStartTime;

    public static double ClientOffsetTime;

    /// <summary>
    /// The NGUI root size and its ratio to the panel size; ClientModule sets them once.
    /// </summary>
    public static float ScreenWidth;

    public static float ScreenHeight;

    public static float ScreenWidthScale;

    public static float ScreenHeightScale;

    /// <summary>
    /// Screen shapes UIRootFix detects.
    /// </summary>
    public static bool IsIPhoneXScreen;

    public static bool IsRoundScreen;

    public static bool IsWidthScreen;
}
