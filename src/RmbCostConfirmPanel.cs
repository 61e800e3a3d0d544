using System;

/// <summary>
/// The confirm dialog for a price in RMB (diamonds): it spends, it never gains.
/// </summary>
public class RmbCostConfirmPanel : ConfirmPanel
{
    public void ShowConfirm(string title, object content, GameValueType costType, float costValue, Action okFun, Action cancelFun, string txtOk, bool hasColor, bool bCost)
    {
        ShowConfirm(title, content, costType, costValue, okFun, cancelFun, txtOk, hasColor, bCost, false);
    }
}
