/// <summary>
/// Reasons for a relogin: passport change, shutdown or server reboot, with None as 0.
/// </summary>
public enum ReloginStatus
{
    None = 0,
    PassportChange = 1,
    Shutdown = 2,
    ServerReboot = 3
}
