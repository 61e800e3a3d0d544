using System;

/// <summary>
/// 断线提示: the prompt shown when the connection to the server is lost for good. It is shown
/// once at a time, and either button takes the given way out (back to the login).
/// </summary>
public static class ReconnectConfirm
{
    private static ConfirmPanel _panel;

    public static void Show(Action onClose)
    {
        if (_panel != null && _panel.isActiveAndEnabled)
        {
            return;
        }
        _panel = Confirm.getConfirmPanel();
        _panel.Reset();
        _panel.ShowConfirm(TranslationHelper.Translate("Msg_ReconnectTitle"), TranslationHelper.Translate("Msg_ReconnectFail"), onClose, onClose, TranslationHelper.Translate("Msg_QD"), TranslationHelper.Translate("Msg_QX"), false);
    }

    /// <summary>
    /// Closes the prompt if it is shown.
    /// </summary>
    public static void CloseConfirm()
    {
        if (_panel != null)
        {
            _panel.CloseConfirm();
        }
        _panel = null;
    }
}
