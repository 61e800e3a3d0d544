using System;
using Destiny.Framework;
using UnityEngine;

public class GuildUI
{
    UnityEngine.Transform myContentTrans;

    public static GuildContent Content
    {
        get { return CacheManager.GuildUI_Content; }
        set { CacheManager.GuildUI_Content = value; }
    }
    public static GuildUI _instance
    {
        get { return CacheManager.GuildUI__instance; }
        set { CacheManager.GuildUI__instance = value; }
    }
    /// <summary>
    /// Creates the instance on first access; it is stored in CacheManager, so later reads return
    /// that same object.
    /// </summary>
    public static GuildUI Instance
    {
        get
        {
            if (_instance == null)
                _instance = new GuildUI();
            return _instance;
        }
    }
    GuildBadgeContent _badgeContent;
    public void ShowBadgeCtx(Action<int> choseAction, Transform outer)
    {
        // Set before BadgeContent is read, since the getter parents the badge content under this
        // transform.
        myContentTrans = outer;
        UnityHelper.SetGOActive(BadgeContent, true);
        BadgeContent.Show(choseAction);
    }

    public GuildBadgeContent BadgeContent
    {
        get
        {
            if (_badgeContent == null)
            {
                // First access creates the badge content under the current parent.
                _badgeContent = UnityHelper.CreateContent<GuildBadgeContent>(AssetBundleLoader.getInstance(), "UI/Components/Guild/GuildBadgeContent", myContentTrans);
            }
            else
            {
                // Later accesses reuse the object, reparent it under the latest outer transform
                // and reset scale and position to the parent's origin.
                _badgeContent.transform.parent = myContentTrans;
                _badgeContent.transform.localScale = Vector3.one;
                _badgeContent.transform.localPosition = Vector3.zero;
            }
            return _badgeContent;
        }
    }
}
