using Destiny.Game;
using UnityEngine;

/// <summary>
/// 物品图标: the icon of an item or a game value, with its rarity frame and its count.
/// </summary>
public class ItemIcon : MonoBehaviour
{
    public UISprite spIcon;
    public UISprite spFrame;
    public UILabel txtNum;

    /// <summary>
    /// Whether the count label shows the number: read when the icon is filled, and set after a
    /// fill it shows or hides the count of what the icon holds at once.
    /// </summary>
    public bool NeedNum
    {
        get { return needNum; }
        set { needNum = value; setNumber(number); }
    }
    private bool needNum;
    private int number;

    /// <summary>
    /// Whether a tap on the icon may show the tip of what it holds; the tip itself belongs to the
    /// screen that shows the icon.
    /// </summary>
    public bool ShowTip;

    public void SetData(Item item)
    {
        if (item == null)
        {
            return;
        }
        ItemSource source = item.Data;
        setIcon(source != null ? source.Icon : "", source != null ? source.Rarity : Rarity.Unknown);
        setNumber(item.Number);
    }

    public void SetGameValue(GameValue value)
    {
        if (value == null)
        {
            return;
        }
        // A game value has no config row: its icon is named after its type.
        setIcon(value.Type.EnumToString(), Rarity.Unknown);
        setNumber(value.Value);
    }

    /// <summary>
    /// Shows the given count text, whatever NeedNum says.
    /// </summary>
    public void SetItemNumber(string number)
    {
        if (txtNum == null)
        {
            return;
        }
        txtNum.text = number;
        UnityHelper.SetGOActive(txtNum, true);
    }

    private void setIcon(string icon, Rarity rarity)
    {
        if (spIcon != null)
        {
            spIcon.spriteName = icon;
        }
        if (spFrame != null)
        {
            spFrame.color = UIHelper.GetColorByRarity(rarity);
        }
    }

    private void setNumber(int number)
    {
        this.number = number;
        if (txtNum == null)
        {
            return;
        }
        txtNum.text = NeedNum ? number.ToString() : "";
        UnityHelper.SetGOActive(txtNum, NeedNum);
    }
}
