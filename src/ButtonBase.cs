using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 按钮基类: a button that reports presses to PressFunc, can be turned off and greyed, and has a
/// count label (a number or a countdown) on it.
/// </summary>
public class ButtonBase : MonoBehaviour
{
    public UILabel txtNum;

    /// <summary>
    /// Called with true when the button is pressed down and false when it is let go.
    /// </summary>
    public Action<bool> PressFunc;

    private static readonly Color grayColor = new Color(0.5f, 0.5f, 0.5f, 1f);

    private bool isEnable = true;

    private Dictionary<UIWidget, Color> normalColors;

    /// <summary>
    /// A disabled button ignores presses. hide takes a disabled button off the screen (and an
    /// enabled one back on); without hide it stays shown or hidden as it was, for its row to
    /// decide. gray draws its widgets in grey, and an enabled one gets its colours back.
    /// </summary>
    public void SetButtonEnable(bool enable, bool hide, bool gray)
    {
        isEnable = enable;
        if (hide)
        {
            UnityHelper.SetGOActive(this, enable);
        }
        if (normalColors == null)
        {
            normalColors = new Dictionary<UIWidget, Color>();
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
            {
                normalColors[widget] = widget.color;
            }
        }
        foreach (KeyValuePair<UIWidget, Color> pair in normalColors)
        {
            if (pair.Key != null)
            {
                pair.Key.color = !enable && gray ? grayColor : pair.Value;
            }
        }
    }

    /// <summary>
    /// NGUI's press message.
    /// </summary>
    void OnPress(bool isPressed)
    {
        if (isEnable && PressFunc != null)
        {
            PressFunc(isPressed);
        }
    }
}
