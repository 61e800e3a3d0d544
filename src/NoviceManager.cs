using Destiny.Game;

/// <summary>
/// 新手引导管理: holds the novice guide's controller from the data load until the gamer leaves.
/// The guide can be switched off for the device (LocalStorageType.NoviceClosed 1); the
/// controller then starts no guide.
/// </summary>
public static class NoviceManager
{
    /// <summary>
    /// Null before Init and after Clear.
    /// </summary>
    public static NoviceController Controller;

    public static void Init()
    {
        if (Controller == null)
        {
            Controller = new NoviceController();
        }
    }

    public static void Clear()
    {
        Controller = null;
    }

    /// <summary>
    /// Applies the switch as saved (CoreDispatcher.GamerToogleNovice): switched off, a running
    /// guide stops.
    /// </summary>
    public static void RenewNoviceSwitch()
    {
        if (Controller != null && LocalStorage.Load<int>(LocalStorageType.NoviceClosed) == 1)
        {
            Controller.StopNovice();
        }
    }
}
