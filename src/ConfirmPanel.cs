using System;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// The confirm dialog: a title, a content, an optional cost (a game value or an item) and two
/// buttons, on the labels, cost icon and buttons its prefab names. Pressing a button closes the
/// dialog and runs that button's action.
/// </summary>
public class ConfirmPanel : MonoBehaviour
{
    public string Title;
    public object Content;
    public string TextOk;
    public string TextCancel;
    public bool ButtonPositionChanged;
    public GameValueType CostType;
    public float CostValue;
    public Item CostItem;
    public bool HasColor;
    public bool IsCost;
    public bool IsGain;

    public UILabel txtTitle;
    public UILabel txtContent;
    public ItemIcon costIcon;
    public ButtonBase btnOk;
    public ButtonBase btnCancel;
    public UILabel txtBtnOk;
    public UILabel txtBtnCancel;

    private Action okAction;
    private Action cancelAction;

    /// <summary>
    /// Clears what the last dialog showed.
    /// </summary>
    public void Reset()
    {
        Title = TextOk = TextCancel = null;
        Content = null;
        ButtonPositionChanged = HasColor = IsCost = IsGain = false;
        CostType = default(GameValueType);
        CostValue = 0;
        CostItem = null;
        okAction = cancelAction = null;
    }

    void Start()
    {
        UIEventListener.Get(btnOk.gameObject).onClick = go => OnClickOk();
        UIEventListener.Get(btnCancel.gameObject).onClick = go => OnClickCancel();
    }

    public void ShowConfirm(string title, object content, Action okFun, Action cancelFun, string txtOk, string txtCancel, bool changeBtnPosition)
    {
        Title = title;
        Content = content;
        okAction = okFun;
        cancelAction = cancelFun;
        TextOk = txtOk;
        TextCancel = txtCancel;
        ButtonPositionChanged = changeBtnPosition;
        txtTitle.text = title;
        txtContent.text = Convert.ToString(content);
        txtBtnOk.text = txtOk;
        txtBtnCancel.text = txtCancel;
        // The cost overloads show their cost after this.
        UnityHelper.SetGOActive(costIcon, false);
        gameObject.SetActive(true);
        Logger.Log("confirm: ", title, " - ", content, " [", txtOk, "/", txtCancel, "]");
    }

    public void ShowConfirm(string title, object content, GameValueType costType, float costValue, Action okFun, Action cancelFun, string txtOk, bool hasColor, bool bCost, bool bGain)
    {
        CostType = costType;
        CostValue = costValue;
        HasColor = hasColor;
        IsCost = bCost;
        IsGain = bGain;
        ShowConfirm(title, content, okFun, cancelFun, txtOk, TranslationHelper.Translate("Msg_QX"), false);
        costIcon.SetGameValue(new GameValue(costType, (int)costValue));
        UnityHelper.SetGOActive(costIcon, true);
    }

    public void ShowConfirm(string title, object content, Item itemCost, Action okFun, Action cancelFun, string txtOk, bool hasColor, bool bCost)
    {
        CostItem = itemCost;
        HasColor = hasColor;
        IsCost = bCost;
        ShowConfirm(title, content, okFun, cancelFun, txtOk, TranslationHelper.Translate("Msg_QX"), false);
        costIcon.SetData(itemCost);
        UnityHelper.SetGOActive(costIcon, true);
    }

    /// <summary>
    /// The OK button.
    /// </summary>
    public void OnClickOk()
    {
        Action action = okAction;
        CloseConfirm();
        if (action != null)
        {
            action();
        }
    }

    /// <summary>
    /// The cancel button.
    /// </summary>
    public void OnClickCancel()
    {
        Action action = cancelAction;
        CloseConfirm();
        if (action != null)
        {
            action();
        }
    }

    public void CloseConfirm()
    {
        gameObject.SetActive(false);
    }
}
