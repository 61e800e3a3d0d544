/*
 * Shows one map position's state by toggling child objects from the display passed to SetData, and
 * passes clicks on this object to the subscribed callback along with that display. Before any
 * SetData call, or after SetData(null), the callback receives null.
 */
using Destiny.Game;
using System;
using UnityEngine;

public class TreasuremapPosition : MonoBehaviour
{
    public GameObject prepareObj;
    public GameObject lockedObj;
    public GameObject ongoingObj;
    public GameObject rewardObj;

    public Action<TreasuremapDisplay> PositionClickAction;

    private TreasuremapDisplay mapDisplay;
    private void Start()
    {
        // Assigning onClick replaces any click handler already on this object rather than adding
        // one.
        UIEventListener.Get(this.gameObject).onClick = onPositionClick;
    }

    public void SetData(TreasuremapDisplay display)
    {
        mapDisplay = display;
        // Null hides the whole position, after mapDisplay has already been cleared.
        if (display == null)
        {
            UnityHelper.SetGOActive(this, false);
            return;
        }
        UnityHelper.SetGOActive(this, true);
        UnityHelper.SetGOActive(prepareObj, display.IsPrepare);
        UnityHelper.SetGOActive(lockedObj, display.IsLocked);
        UnityHelper.SetGOActive(ongoingObj, display.IsOnGoing);
        UnityHelper.SetGOActive(rewardObj, display.IsComplete);
    }

    /// <summary>
    /// 点击坐标后回调
    /// </summary>
    private void onPositionClick(GameObject go)
    {
        // Clicks are ignored while no callback is subscribed.
        if(PositionClickAction != null)
            PositionClickAction(mapDisplay);
    }
}
