using Destiny.Game;
using UnityEngine;

/// <summary>
/// 英雄图标: a hero's icon in hero lists, with the hero's level.
/// </summary>
public class HeroContentItem : MonoBehaviour
{
    public UILabel txtLevel;

    /// <summary>
    /// Shows the icon for a hero and hides it for none.
    /// </summary>
    public void SetData(Hero_UI hero)
    {
        UnityHelper.SetGOActive(this, hero != null);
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
