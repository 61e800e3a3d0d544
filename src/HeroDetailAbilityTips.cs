/*
 * Splits a pipe-delimited string and writes each piece into the label at the same index in
 * txtList; RenewTips simply forwards to SetTip.
 */
using Destiny.Framework;
using UnityEngine;
using System.Collections.Generic;

public class HeroDetailAbilityTips : MonoBehaviour {

    public List<UILabel> txtList;

    Color defaultColor;

    public void SetTip(string data) {
        var txts = data.Split('|');

        for (int i = 0; i < txtList.Count; i++) {
            var label = CollectionHelper.Get(txtList, i);
            var text = CollectionHelper.Get(txts, i);

            // An empty piece leaves that label's old text, so "A||C" keeps the second label
            // unchanged.
            if (label && !string.IsNullOrEmpty(text)) {
                label.text = text;
            }
        }
    }

    public void RenewTips(string data) {
        SetTip(data);
    }

}
