/// <summary>
/// 界面管理: opens the game's windows. The windows themselves are not in the build yet, so a
/// request is only logged for now.
/// </summary>
public static class UIManager
{
    /// <summary>
    /// True while the loading overlay is up.
    /// </summary>
    public static bool IsLoading;

    public static void ShowLoading(string text)
    {
        IsLoading = true;
        Logger.Log("loading ", text);
    }

    public static void HideLoading()
    {
        IsLoading = false;
    }

    /// <summary>
    /// Opens the RMB (diamond) shop; shortage is true when it opens because the gamer lacks RMB
    /// for a purchase.
    /// </summary>
    public static void OpenRMBShop(bool shortage)
    {
        Logger.Log("UIManager.OpenRMBShop shortage=", shortage, ": no shop window in this build");
    }
}
