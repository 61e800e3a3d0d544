/*
 * Fills one reward row from the cached item source for ItemID. The icon shows that item with a
 * count of 1 and its tip, the name is coloured by rarity, and the type and description come from
 * the source.
 */
using UnityEngine;
using Destiny.Game;
using Destiny;
using Destiny.Net;

public class ActivityShowRewardItem : MonoBehaviour
{
    public int ItemID;
    public ItemIcon itemIcon;
    public UILabel txtName;
    public UILabel txtType;
    public UILabel txtDesc;

    public void SetData()
    {
        var source = Destiny.Framework.SourceCache<ItemSource>.GetSource(ItemID);
        // An ItemID with no cached source deactivates the row and leaves every widget as it was.
        if (source == null)
        {
            UnityHelper.SetGOActive(this, false);
            return;
        }
        itemIcon.SetData(new Item(source.ItemID, 1));
        itemIcon.NeedNum = true;
        itemIcon.ShowTip = true;
        txtName.text = source.Name;
        txtName.color = UIHelper.GetColorByRarity(source.Rarity);
        txtType.text = source.Type.EnumToString().Translate();
        txtDesc.text = source.Description;
    }
}
