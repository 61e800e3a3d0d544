/*
 * Sets the description text, then repositions the outer table to fit it.
 */
using Destiny.Framework;
using UnityEngine;

public class NormalTip : MonoBehaviour {
    public UILabel txtDesc;
    public UITable tableOuter;

    public void SetText(string txt) {
        txtDesc.text = txt;
        tableOuter.Reposition();
    }
}
