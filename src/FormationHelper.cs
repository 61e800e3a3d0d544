using Destiny.Game;

/// <summary>
/// 阵型助手
/// </summary>
public static class FormationHelper
{
    /// <summary>
    /// The gamer's formation of this type and ID, or null.
    /// </summary>
    public static Formation GetFormation(LocalGamer gamer, FormationType type, int formationID)
    {
        return gamer.FormationList.Find(t => t.Type == type && t.FormationID == formationID);
    }
}
