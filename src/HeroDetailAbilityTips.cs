using Destiny.Framework;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Fills labels from one pipe-separated string. Extra segments are ignored, and labels without a
/// non-empty segment keep their previous text.
/// </summary>
public class HeroDetailAbilityTips : MonoBehaviour {

    public List<UILabel> txtList;

    Color defaultColor;

    public void SetTip(string data) {
        var txts = data.Split('|');

        for (int i = 0; i < txtList.Count; i++) {
            var item = CollectionHelper.Get(txtList, i);
            var item_txt = CollectionHelper.Get(txts, i);

            if (item && !string.IsNullOrEmpty(item_txt)) {
                item.text = item_txt;
            }
        }
    }

    public void RenewTips(string data) {
        SetTip(data);
    }

}
