using Destiny.Framework;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 英雄图标: a hero's icon in hero lists, with the hero's level.
/// </summary>
public class HeroContentItem : MonoBehaviour
{
    public UISprite spIcon;
    public UILabel txtLevel;

    /// <summary>
    /// Shows the icon of a hero, its mob's icon as enemies show it, and hides it for none.
    /// </summary>
    public void SetData(Hero_UI hero)
    {
        UnityHelper.SetGOActive(this, hero != null);
        if (hero == null || spIcon == null)
        {
            return;
        }
        HeroSource data = SourceCache<HeroSource>.GetSource(hero.HeroID);
        spIcon.spriteName = data != null && data.MobData != null ? data.MobData.Icon : "";
    }

    /// <summary>
    /// Shows the level; 0 (a hero not owned yet, as in a recipe) hides the label.
    /// </summary>
    public void SetLevel(int level)
    {
        if (txtLevel == null)
        {
            return;
        }
        txtLevel.text = level.ToString();
        UnityHelper.SetGOActive(txtLevel, level > 0);
    }
}
