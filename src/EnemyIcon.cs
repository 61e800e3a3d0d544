using System.Collections.Generic;
using Destiny.Game;
using UnityEngine;

/// <summary>
/// 敌人图标: a monster's icon with its level and its stars.
/// </summary>
public class EnemyIcon : MonoBehaviour
{
    public UISprite spIcon;
    public UILabel txtLevel;
    public List<UISprite> listStar;

    /// <summary>
    /// Shows the monster's icon, "Lv." and the level, and the first star stars of the row.
    /// </summary>
    public void SetMobData(MobSource mob, int level, int star)
    {
        if (mob == null)
        {
            return;
        }
        if (spIcon != null)
        {
            spIcon.spriteName = mob.Icon;
        }
        if (txtLevel != null)
        {
            txtLevel.text = "Lv." + level;
        }
        if (listStar != null)
        {
            for (int i = 0; i < listStar.Count; i++)
            {
                UnityHelper.SetGOActive(listStar[i], i < star);
            }
        }
    }
}
