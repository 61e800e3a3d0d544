/*
 * Static entry points for three modal panels: a general confirm panel, a cost confirm panel for
 * RMB spending and an age-setting panel. Each getter instantiates its prefab, taken from
 * CacheManager's cache, under UIManager.Root on the NGUI layer. It does so when no panel is held
 * or the held one is active, and it closes the old panel before keeping the new one. The held
 * instances live in CacheManager fields, so every caller shares them. The Show overloads resolve
 * button labels, get a panel, align its layer, Reset it and call ShowConfirm with wrappers that
 * tolerate null callbacks.
 */
using System;
using Destiny.ConDegree;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 打开询问框
/// </summary>
public class Confirm
{
    /// <summary>
    /// The held panel is stored in a CacheManager field, so any code reading that field sees the
    /// same instance as this class.
    /// </summary>
    private static ConfirmPanel _confirmPanel
    {
        get { return CacheManager.Confirm__confirmPanel; }
        set { CacheManager.Confirm__confirmPanel = value; }
    }
    /// 获取ConfirmPrefab
    private static GameObject getConfirmPrefab()
    {
        return CacheManager.GetCache("UI/Components/Common/ConfirmPanel");
    }

    /// <summary>
    /// Checks only the general confirm panel; an open RMB or age panel leaves this false.
    /// </summary>
    public static bool IsAlertDisplay
    {
        get
        {
            return _confirmPanel != null && _confirmPanel.isActiveAndEnabled;
        }
    }

    /// <summary>
    /// 获取ConfirmPanel
    /// </summary>
    public static ConfirmPanel getConfirmPanel()
    {
        GameObject prefab = getConfirmPrefab();
        // Reuse rule: a held panel that is inactive (hidden) is returned as is, while a missing or
        // destroyed one, or one still active on screen, causes a fresh instance. Calling Show
        // while a dialog is open therefore replaces it.
        if (_confirmPanel == null || _confirmPanel.isActiveAndEnabled)
        {
            GameObject confirmGO = GameObject.Instantiate<GameObject>(prefab);
            confirmGO.transform.parent = UIManager.Root;
            confirmGO.transform.localPosition = Vector3.zero;
            confirmGO.transform.localScale = Vector3.one;
            // Only the root object's layer is set here; child objects keep the prefab's layers
            // until ResetConfirmLayer or SetConfirmLayer walks them.
            confirmGO.layer = Layer.NGUI;
            
            //Redmine#99039 关闭之前的 Confirm 窗口
            if (_confirmPanel)
            {
                // The previous panel is closed before the reference moves to the new one, because
                // afterwards nothing here would still point at it.
                _confirmPanel.CloseConfirm();
            }
            
            _confirmPanel = confirmGO.GetComponent<ConfirmPanel>();
        }

        return _confirmPanel;
    }



    private static RmbCostConfirmPanel _rmbCostConfirmPanel
    {
        get { return CacheManager.Confirm__rmbCostConfirmPanel; }
        set { CacheManager.Confirm__rmbCostConfirmPanel = value; }
    }
    /// 获取RmbCostConfirmPrefab
    private static GameObject getRMBConfirmPrefab()
    {
        return CacheManager.GetCache("UI/Components/Common/RmbCostConfirmPanel");
    }
    /// <summary>
    /// 获取RmbCostConfirmPanel
    /// </summary>
    public static RmbCostConfirmPanel getRMBConfirmPanel()
    {
        GameObject prefab = getRMBConfirmPrefab();
        // Same reuse-or-replace rule as getConfirmPanel, applied to the RMB cost panel.
        if (_rmbCostConfirmPanel == null || _rmbCostConfirmPanel.isActiveAndEnabled)
        {
            GameObject confirmGO = GameObject.Instantiate<GameObject>(prefab);
            confirmGO.transform.parent = UIManager.Root;
            confirmGO.transform.localPosition = Vector3.zero;
            confirmGO.transform.localScale = Vector3.one;
            confirmGO.layer = Layer.NGUI;

            //Redmine#99039 关闭之前的 Confirm 窗口
            if (_rmbCostConfirmPanel)
            {
                _rmbCostConfirmPanel.CloseConfirm();
            }

            _rmbCostConfirmPanel = confirmGO.GetComponent<RmbCostConfirmPanel>();
        }

        return _rmbCostConfirmPanel;
    }






    private static AgeSettingPanel _setAgePanel
    {
        get { return CacheManager.Confirm__setAgePanel; }
        set { CacheManager.Confirm__setAgePanel = value; }
    }
    /// 获取AgeSettingPrefab
    private static GameObject getAgeSetPrefab()
    {
        return CacheManager.GetCache("UI/Components/Common/AgeSettingPanel");
    }
    /// <summary>
    /// 获取AgeSettingPanel
    /// </summary>
    public static AgeSettingPanel getAgeSetPanel()
    {
        GameObject prefab = getAgeSetPrefab();
        // Same reuse-or-replace rule as getConfirmPanel, applied to the age-setting panel.
        if (_setAgePanel == null || _setAgePanel.isActiveAndEnabled)
        {
            GameObject confirmGO = GameObject.Instantiate<GameObject>(prefab);
            confirmGO.transform.parent = UIManager.Root;
            confirmGO.transform.localPosition = Vector3.zero;
            confirmGO.transform.localScale = Vector3.one;
            confirmGO.layer = Layer.NGUI;
            
            //Redmine#99039 关闭之前的 Confirm 窗口
            if (_setAgePanel)
            {
                _setAgePanel.CloseConfirm();
            }
            
            _setAgePanel = confirmGO.GetComponent<AgeSettingPanel>();
        }

        return _setAgePanel;
    }


    /// <summary>
    /// 显示
    /// </summary>
    public static void Show(string title, object content, Action okFun = null, Action cancelFun = null, string txtConfirm = "", string txtCancel = "", int layer = -1, bool changeBtnPosition = false)
    {
        // In this overload the title is always translated, and non-empty button labels are treated
        // as keys and translated too; empty labels fall back to the translated default keys.
        title = TranslationHelper.Translate(title);
        if (txtConfirm == "")
        {
            txtConfirm = TranslationHelper.Translate("Msg_QD");
        }
        else
        {
            txtConfirm = TranslationHelper.Translate(txtConfirm);
        }
        if (txtCancel == "")
        {
            txtCancel = TranslationHelper.Translate("Msg_QX");
        }
        else
        {
            txtCancel = TranslationHelper.Translate(txtCancel);
        }
        ConfirmPanel confirm = getConfirmPanel();
        // A layer of -1 stands for the NGUI layer.
        if (layer == -1)
        {
            layer = Layer.NGUI;
        }
        // The full child walk runs only when the root's layer differs. ResetConfirmLayer also
        // moves the panel back to the origin, so an offset position survives only when the layer
        // already matches.
        if (confirm.gameObject.layer != layer)
        {
            ResetConfirmLayer(confirm, layer);
        }
        confirm.Reset();
        // The wrappers give the panel non-null delegates even when the caller passed null
        // callbacks.
        confirm.ShowConfirm(title, content, () =>
        {
            if (okFun != null)
            {
                okFun();
            }
        }, () =>
        {
            if (cancelFun != null)
            {
                cancelFun();
            }
        }, txtConfirm, txtCancel, changeBtnPosition);
    }

    /// <summary>
    /// Unlike the first overload, this one leaves the title untranslated and passes a non-empty
    /// txtConfirm through without translating it.
    /// </summary>
    public static void Show(string title, object content, GameValueType costType, float costValue, Action okFun = null, Action cancelFun = null, string txtConfirm = "", bool hasColor = false, bool bCost = true, bool bGain = false)
    {
        if (txtConfirm == "")
        {
            txtConfirm = TranslationHelper.Translate("Msg_QD");
        }

        if (costType == GameValueType.RMB)
        {
            // A zero or negative RMB cost skips the dialog and runs okFun at once, or does nothing
            // when okFun is null.
            if (costValue <= 0)
            {
                if (okFun != null)
                {
                    okFun();
                }
                return;
            }

            // The cost is truncated to int for validation, so 9.7 is checked as 9. On failure the
            // RMB shop opens and neither callback runs.
            if (!GamerValidateHelper.ValidateCost(LocalCache.Gamer, GameValueType.RMB, (int)costValue))
            {
                UIManager.OpenRMBShop(true);
                return;
            }
            RmbCostConfirmPanel confirm = getRMBConfirmPanel();
            if (confirm.gameObject.layer != Layer.NGUI)
            {
                ResetConfirmLayer(null);
            }
            confirm.Reset();
            // The RMB panel is explicitly activated after Reset, before its content is filled.
            UnityHelper.SetGOActive(confirm, true);
            confirm.ShowConfirm(title, content, costType, costValue, () =>
            {
                if (okFun != null)
                {
                    okFun();
                }
            }, () =>
            {
                if (cancelFun != null)
                {
                    cancelFun();
                }
            }, txtConfirm, hasColor, bCost);

            return;
        }
        else
        {
            // Costs in any other value type go to the general confirm panel, which alone receives
            // bGain.
            ConfirmPanel confirm = getConfirmPanel();
            if (confirm.gameObject.layer != Layer.NGUI)
            {
                ResetConfirmLayer(null);
            }
            confirm.Reset();
            confirm.ShowConfirm(title, content, costType, costValue, () =>
            {
                if (okFun != null)
                {
                    okFun();
                }
            }, () =>
            {
                if (cancelFun != null)
                {
                    cancelFun();
                }
            }, txtConfirm, hasColor, bCost, bGain);
        }
    }

    /// <summary>
    /// Item-cost variant: the same label rule as the cost overload applies, and the title is passed
    /// untranslated.
    /// </summary>
    public static void Show(string title, object content, Item itemCost, Action okFun = null, Action cancelFun = null,
        string txtConfirm = "", bool hasColor = false, bool bCost = true)
    {
        if (txtConfirm == "")
        {
            txtConfirm = TranslationHelper.Translate("Msg_QD");
        }

        ConfirmPanel confirm = getConfirmPanel();
        if (confirm.gameObject.layer != Layer.NGUI)
        {
            ResetConfirmLayer(null);
        }
        confirm.Reset();
        confirm.ShowConfirm(title, content, itemCost, () =>
        {
            if (okFun != null)
            {
                okFun();
            }
        }, () =>
        {
            if (cancelFun != null)
            {
                cancelFun();
            }
        }, txtConfirm, hasColor, bCost);
    }

    /// <summary>
    /// Moves the current panel, shown or not, to a custom layer and position, at (targetX, 0, targetZ).
    /// </summary>
    public static void SetConfirmLayer(int layer, int targetX, int targetZ)
    {
        // The held panel is used even while it is shown, so an open dialog is moved rather than
        // replaced. A new panel is created only when none is held.
        ConfirmPanel confirm = _confirmPanel != null ? _confirmPanel : getConfirmPanel();
        // GetComponentsInChildren includes the panel's own transform and, asked to, its inactive
        // children, so a part shown later is on the same layer.
        Transform[] childTransform = confirm.GetComponentsInChildren<Transform>(true);
        int i = 0;
        int count = childTransform.Length;
        while (i < count)
        {
            childTransform[i].gameObject.layer = layer;
            ++i;
        }
        confirm.gameObject.layer = layer;
        // The y coordinate is always 0, and the int arguments become float components.
        confirm.transform.localPosition = new Vector3(targetX, 0, targetZ);
    }

    /// <summary>
    /// Without a panel argument this calls getConfirmPanel, which may create a new instance when
    /// the held one is active. A layer of -1 means NGUI.
    /// </summary>
    private static void ResetConfirmLayer(ConfirmPanel confirm = null, int layer = -1)
    {
        if (confirm == null)
        {
            confirm = getConfirmPanel();
        }
        if (layer == -1)
        {
            layer = Layer.NGUI;
        }
        Transform[] childTransform = confirm.GetComponentsInChildren<Transform>(true);
        int i = 0;
        int count = childTransform.Length;
        while (i < count)
        {
            childTransform[i].gameObject.layer = layer;
            ++i;
        }
        confirm.gameObject.layer = layer;
        // Returns the panel to its parent's origin, undoing any offset applied by SetConfirmLayer.
        confirm.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 年龄确认
    /// </summary>
    public static void CheckAge(Action confirmHandler)
    {
        // No panel is shown: the handler runs at once when it is non-null, and a null handler does
        // nothing.
        if (confirmHandler != null)
        {
            confirmHandler();
        }
    }
}
