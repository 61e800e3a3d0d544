/*
 * Sprite atlas in NGUI style: a material and texture shared by a list of UISpriteData entries.
 * Sprites can be looked up by name, and their names can be listed or filtered with a match string.
 * An atlas may point to a replacement atlas, and References tests for such a link.
 */
using System.Collections.Generic;
using UnityEngine;

public interface INGUIAtlas
{
    Material spriteMaterial
    {
        get;
        set;
    }

    List<UISpriteData> spriteList
    {
        get;
        set;
    }

    Texture texture
    {
        get;
    }

    float pixelSize
    {
        get;
        set;
    }

    bool premultipliedAlpha
    {
        get;
    }

    INGUIAtlas replacement
    {
        get;
        set;
    }

    UISpriteData GetSprite(string name);

    BetterList<string> GetListOfSprites();

    BetterList<string> GetListOfSprites(string match);

    bool References(INGUIAtlas atlas);

    void MarkAsChanged();

    void SortAlphabetically();
}
