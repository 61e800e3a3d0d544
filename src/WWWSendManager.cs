using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Fetches web resources for the game over WWW, on the coroutines of the component that asks.
/// </summary>
public class WWWSendManager
{
    private static WWWSendManager _instance;

    public static WWWSendManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new WWWSendManager();
        }
        return _instance;
    }

    /// <summary>
    /// Downloads the activity notice at url and hands its text to callback; a failed download is
    /// logged and the callback is not called.
    /// </summary>
    public void SendActivityNotice(MonoBehaviour owner, string url, Action<string> callback)
    {
        owner.StartCoroutine(Get(url, callback));
    }

    private IEnumerator Get(string url, Action<string> callback)
    {
        using (WWW www = new WWW(url))
        {
            yield return www;
            if (www.error != null)
            {
                Logger.Log("activity notice ", url, ": ", www.error);
                yield break;
            }
            callback(www.text);
        }
    }
}
