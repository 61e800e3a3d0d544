/*
 * Fills a title and description. A title containing "[-]" turns white, and any other title gets
 * the colour saved in Awake. RenewTips replaces only the description.
 */
using System;
using Destiny.Framework;
using UnityEngine;

public class Tip4 : MonoBehaviour
{

    public UILabel TitleLabel;
    public UILabel DescriptionLabel;

    Color defaultColor;

    void Awake()
    {
        // Saved before any SetTip call so later titles can return to the original colour.
        defaultColor = TitleLabel.color;
    }

    public void SetTip(string title, string content)
    {
        if (title.IndexOf("[-]") != -1)
        {
            TitleLabel.color = Color.white;
        }
        else
        {
            TitleLabel.color = defaultColor;
        }
        TitleLabel.text = title;
        DescriptionLabel.text = content;
    }

    public void RenewTips(string content)
    {
        DescriptionLabel.text = content;
    }

}
