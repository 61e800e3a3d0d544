using System;

/// <summary>
/// 警告框: a message the gamer must answer, shown on the confirm panel (so Confirm.IsAlertDisplay
/// sees it). The title and text are shown as given.
/// </summary>
public static class Alert
{
    public static void Show(string title, string content, Action okFun)
    {
        Show(title, content, okFun, "", false, false, false);
    }

    /// <summary>
    /// txtConfirm "" gives the default button text. Without showCancel the second button does
    /// what the first does, so the alert cannot be passed by. overLoading puts the alert on the
    /// loading screen's layer, above the rest; changeBtnPosition swaps the buttons.
    /// </summary>
    public static void Show(string title, string content, Action okFun, string txtConfirm, bool showCancel, bool overLoading, bool changeBtnPosition)
    {
        Confirm.Show(title, content, okFun, showCancel ? null : okFun, txtConfirm, "", overLoading ? Layer.Loading : -1, changeBtnPosition);
    }
}
