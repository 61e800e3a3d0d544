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
}
