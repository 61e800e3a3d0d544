using Destiny.Framework;
using Destiny.Game;

/// <summary>
/// 排行助手: asks the ladders again when the gamer's place in them may have changed.
/// </summary>
public static class RankHelper
{
    /// <summary>
    /// After a level up; nothing is asked while the rank system is locked for gamer.
    /// </summary>
    public static void RenewLevelLadder(LocalGamer gamer)
    {
        renewLadder(gamer, LadderType.Level);
    }

    /// <summary>
    /// After a fighting change; nothing is asked while the rank system is locked for gamer.
    /// </summary>
    public static void RenewFightingLadder(LocalGamer gamer)
    {
        renewLadder(gamer, LadderType.Fighting);
    }

    private static void renewLadder(LocalGamer gamer, LadderType type)
    {
        if (gamer.Level < SystemLockHelper.GetSystemLockedLevel(SystemType.Rank))
        {
            return;
        }
        ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.QueryLadder, LinqHelper.ToInt(type));
    }
}
