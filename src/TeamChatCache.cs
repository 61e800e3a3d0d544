using System.Collections.Generic;
using Destiny.Game;

/// <summary>
/// 队伍聊天缓存: the gamer cards the team chat shows, put in place a reply at a time.
/// </summary>
public class TeamChatCache
{
    private static TeamChatCache _instance;

    public static TeamChatCache Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new TeamChatCache();
            }
            return _instance;
        }
    }

    private List<GamerSimpleDisplay> newGamerDisplayList = new List<GamerSimpleDisplay>();

    private Dictionary<string, GamerSimpleDisplay> gamerDisplayTable = new Dictionary<string, GamerSimpleDisplay>();

    /// <summary>
    /// Keeps display until RenewGamerDisplay puts the cards of a reply in place together.
    /// </summary>
    public void AddGamerDisplay(GamerSimpleDisplay display)
    {
        if (display != null)
        {
            newGamerDisplayList.Add(display);
        }
    }

    /// <summary>
    /// The cards added since the last call replace those of the same gamers.
    /// </summary>
    public void RenewGamerDisplay()
    {
        for (int i = 0; i < newGamerDisplayList.Count; i++)
        {
            GamerSimpleDisplay display = newGamerDisplayList[i];
            display.GUIDStr = display.GamerID.ToString();
            gamerDisplayTable[display.GUIDStr] = display;
        }
        newGamerDisplayList.Clear();
    }
}
