using UnityEngine;

/// <summary>
/// 虚无试炼缓存: asks the server for the gamer's void test once the system opens.
/// </summary>
public class VoidTestCache
{
    private static VoidTestCache _instance;

    public static VoidTestCache Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new VoidTestCache();
            }
            return _instance;
        }
    }

    /// <summary>
    /// owner is the component the query is made for.
    /// </summary>
    public void Init(MonoBehaviour owner)
    {
        ClientHelper.SendRequest(owner, GameRequestType.VoidTestQuery);
    }
}
