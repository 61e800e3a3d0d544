using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会徽章选择: the guild badge picker. A tap on a badge hides the picker and gives the badge's
/// ID, its place in the list counted from 1.
/// </summary>
public class GuildBadgeContent : MonoBehaviour
{
    public List<UISprite> listBadge;

    private Action<int> choseAction;

    private bool bound;

    public void Show(Action<int> chose)
    {
        choseAction = chose;
        UnityHelper.SetGOActive(this, true);
        if (bound || listBadge == null)
        {
            return;
        }
        bound = true;
        for (int i = 0; i < listBadge.Count; i++)
        {
            int badgeID = i + 1;
            UIEventListener.Get(listBadge[i].gameObject).onClick = go => onBadgeClick(badgeID);
        }
    }

    private void onBadgeClick(int badgeID)
    {
        UnityHelper.SetGOActive(this, false);
        if (choseAction != null)
        {
            choseAction(badgeID);
        }
    }
}
