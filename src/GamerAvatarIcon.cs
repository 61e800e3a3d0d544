using UnityEngine;

/// <summary>
/// 玩家头像: another gamer's avatar with the gamer's level.
/// </summary>
public class GamerAvatarIcon : MonoBehaviour
{
    public UILabel txtLevel;

    /// <summary>
    /// Shows the gamer, with the level label when showLevel is set; null hides the icon.
    /// </summary>
    public void SetSocialGamer(SocialGamer gamer, bool showLevel)
    {
        UnityHelper.SetGOActive(this, gamer != null);
        if (gamer == null || txtLevel == null)
        {
            return;
        }
        txtLevel.text = "Lv." + gamer.Level;
        UnityHelper.SetGOActive(txtLevel, showLevel);
    }
}
