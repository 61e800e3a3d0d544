using System;
using System.Collections.Generic;
using Destiny.Framework;
using UnityEngine;

/// <summary>
/// 窗口管理: the NGUI root of the town's interface and the windows open on it. A window is an
/// engine prefab, "UI/Windows/" and its WindowType's name, loaded through AssetBundleLoader and
/// put under the root; the open ones are kept in the order they came to the top, and a tap on the
/// root's return button closes the top one. Listeners hear of each window that opens or closes,
/// and the WindowListeners of the open windows hear of each routed message through Notifier.
/// </summary>
public static class WindowManager
{
    private const string ROOT_PATH = "UI/NGUIRoot";
    private const string WINDOW_PATH = "UI/Windows/";
    private const string RETURN_BUTTON = "ReturnButton";

    /// <summary>
    /// Called with the window's type and true when a window opens (or comes back to the top),
    /// false when it closes.
    /// </summary>
    public static Action<WindowType, bool> OnWindowOpenOrClose;

    /// <summary>
    /// Hands MessageHelper's messages to the WindowListeners of the open windows.
    /// </summary>
    public static readonly Observable<Message> Notifier = new Observable<Message>();

    private static GameObject uiRoot;

    private static ButtonBase returnButton;

    private static List<KeyValuePair<WindowType, GameObject>> listOpened = new List<KeyValuePair<WindowType, GameObject>>();

    /// <summary>
    /// A window asked for while there was no root (a scene loading), opened by
    /// OpenWillOpenWindow; None when there is none.
    /// </summary>
    private static WindowType willOpenType = WindowType.None;
    private static object willOpenData;
    private static int willOpenIndex;

    /// <summary>
    /// The return button of the root, null before CreateNUUIRoot.
    /// </summary>
    public static ButtonBase ReturnButton
    {
        get { return returnButton; }
    }

    /// <summary>
    /// True while a window is open; windows destroyed by other means no longer count.
    /// </summary>
    public static bool HasOpenedWindow
    {
        get
        {
            listOpened.RemoveAll(w => w.Value == null);
            return listOpened.Count > 0;
        }
    }

    /// <summary>
    /// True while the window of type is open.
    /// </summary>
    public static bool IsWindowOpened(WindowType type)
    {
        return listOpened.Exists(w => w.Key == type && w.Value != null);
    }

    /// <summary>
    /// Makes the NGUI root (kept while it lives, so a second call keeps the first) with its panel
    /// at the given depth, and binds its return button.
    /// </summary>
    public static void CreateNUUIRoot(int depth)
    {
        if (uiRoot == null)
        {
            uiRoot = AssetBundleLoader.getInstance().CreateGameObject(ROOT_PATH);
            if (uiRoot == null)
            {
                return;
            }
            // Windows of an earlier root went with it.
            listOpened.Clear();
            returnButton = null;
            for (int i = 0; i < uiRoot.transform.childCount; i++)
            {
                Transform child = uiRoot.transform.GetChild(i);
                if (child.name == RETURN_BUTTON && child.GetComponent<ButtonBase>() != null)
                {
                    returnButton = child.GetComponent<ButtonBase>();
                    UIEventListener.Get(returnButton.gameObject).onClick += onReturnClick;
                }
            }
        }
        UIPanel panel = uiRoot.GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.depth = depth;
        }
    }

    /// <summary>
    /// Opens the window of type, or brings it to the top when it is open already. data and index
    /// (a page of the window) are for the window's own script. Without a root the window waits
    /// for OpenWillOpenWindow.
    /// </summary>
    public static void OpenWindow(WindowType type, object data = null, int index = 0)
    {
        if (uiRoot == null)
        {
            willOpenType = type;
            willOpenData = data;
            willOpenIndex = index;
            return;
        }
        int at = listOpened.FindIndex(w => w.Key == type && w.Value != null);
        GameObject window;
        if (at >= 0)
        {
            window = listOpened[at].Value;
            listOpened.RemoveAt(at);
        }
        else
        {
            Transform content = UnityHelper.CreateContent<Transform>(AssetBundleLoader.getInstance(), WINDOW_PATH + type.EnumToString(), uiRoot.transform);
            if (content == null)
            {
                return;
            }
            window = content.gameObject;
            window.layer = uiRoot.layer;
            foreach (WindowListener listener in content.GetComponentsInChildren<WindowListener>(true))
            {
                Notifier.Attach(listener);
            }
        }
        listOpened.Add(new KeyValuePair<WindowType, GameObject>(type, window));
        window.SetGOActive(true);
        if (OnWindowOpenOrClose != null)
        {
            OnWindowOpenOrClose(type, true);
        }
    }

    public static void OpenDungeonWindow()
    {
        OpenWindow(WindowType.Dungeon);
    }

    public static void OpenDicemapWindow()
    {
        OpenWindow(WindowType.DiceMap);
    }

    /// <summary>
    /// Opens the window asked for before the root was made, if any.
    /// </summary>
    public static void OpenWillOpenWindow()
    {
        if (willOpenType == WindowType.None || uiRoot == null)
        {
            return;
        }
        WindowType type = willOpenType;
        willOpenType = WindowType.None;
        OpenWindow(type, willOpenData, willOpenIndex);
        willOpenData = null;
    }

    /// <summary>
    /// The return button closes the top window.
    /// </summary>
    private static void onReturnClick(GameObject go)
    {
        if (!HasOpenedWindow)
        {
            return;
        }
        KeyValuePair<WindowType, GameObject> top = listOpened[listOpened.Count - 1];
        listOpened.RemoveAt(listOpened.Count - 1);
        foreach (WindowListener listener in top.Value.transform.GetComponentsInChildren<WindowListener>(true))
        {
            Notifier.Detach(listener);
        }
        UnityEngine.Object.Destroy(top.Value);
        if (OnWindowOpenOrClose != null)
        {
            OnWindowOpenOrClose(top.Key, false);
        }
    }
}
