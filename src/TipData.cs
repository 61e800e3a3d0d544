/*
 * Data for a tip with a title, content, width and code; each TipText starts white, empty, at font
 * size 30.
 */
using UnityEngine;

public class TipData
{
    public TipText Title;
    public TipText Content;
    public int Width;

    /// <summary>
    /// 加群码
    /// </summary>
    public string Code;
}

public class TipText
{
    public TipText()
    {
        Color = Color.white;
        Text = string.Empty;
        FontSize = 30;
    }

    public Color Color;
    public string Text;
    public int FontSize;
}
