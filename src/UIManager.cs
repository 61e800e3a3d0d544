using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面管理: the NGUI root that windows and dialogs hang under, the loading overlay and the short
/// messages shown to the gamer. Shop windows are not in the build yet, so opening one is only
/// logged for now.
/// </summary>
public static class UIManager
{
    private static Transform _root;

    /// <summary>
    /// True while the loading overlay is up.
    /// </summary>
    public static bool IsLoading;

    /// <summary>
    /// The messages on screen, oldest first.
    /// </summary>
    public static List<string> Messages = new List<string>();

    /// <summary>
    /// The UI root, made on first use and kept across scene loads.
    /// </summary>
    public static Transform Root
    {
        get
        {
            if (_root == null)
            {
                GameObject root = new GameObject("UIRoot");
                root.AddComponent<UIRoot>();
                root.AddComponent<UIPanel>();
                Object.DontDestroyOnLoad(root);
                _root = root.transform;
            }
            return _root;
        }
    }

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
    /// Shows text; with stack false it replaces the messages still on screen.
    /// </summary>
    public static void ShowMessage(string text, bool stack = true)
    {
        if (!stack)
        {
            Messages.Clear();
        }
        Messages.Add(text);
        Logger.Log("message: ", text);
    }

    public static void ShowTransMessage(string key)
    {
        ShowMessage(TranslationHelper.Translate(key));
    }

    /// <summary>
    /// owner is the window or component the message is about.
    /// </summary>
    public static void ShowTransMessage(object owner, string key)
    {
        ShowTransMessage(key);
    }

    /// <summary>
    /// Opens the RMB (diamond) shop; shortage is true when it opens because the gamer lacks RMB
    /// for a purchase.
    /// </summary>
    public static void OpenRMBShop(bool shortage)
    {
        Logger.Log("UIManager.OpenRMBShop shortage=", shortage, ": no shop window in this build");
    }

    public static void OpenBuyGold()
    {
        Logger.Log("UIManager.OpenBuyGold: no shop window in this build");
    }

    public static void OpenBuyEnergy()
    {
        Logger.Log("UIManager.OpenBuyEnergy: no shop window in this build");
    }
}
