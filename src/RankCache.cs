using Destiny.Framework;
using Destiny.Game;

/// <summary>
/// 排行缓存: asks the server for the ladders; the replies go to the ladder listeners.
/// </summary>
public class RankCache
{
    private static RankCache _instance;

    public static RankCache Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new RankCache();
            }
            return _instance;
        }
    }

    public void QueryArenaLadder()
    {
        ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.QueryLadder, LinqHelper.ToInt(LadderType.Arena));
    }

    /// <summary>
    /// The gamer ladders the rank system opens with: level and fighting.
    /// </summary>
    public void QueryLadder()
    {
        ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.QueryLadder, LinqHelper.ToInt(LadderType.Level));
        ClientHelper.SendRequest(ClientListener.getInstance(), GameRequestType.QueryLadder, LinqHelper.ToInt(LadderType.Fighting));
    }
}
