using System.Collections.Generic;

/// <summary>
/// 服务器日志: sends client log lines to the server.
/// </summary>
public class LogToServerManager
{
    private static LogToServerManager _instance;

    public static LogToServerManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new LogToServerManager();
            }
            return _instance;
        }
    }

    /// <summary>
    /// A line the server takes without a login (WriteNoneAuthLog); it is not sent again after a
    /// reconnect.
    /// </summary>
    public void AddLogNoAuth(string text)
    {
        Logger.Log(text);
        ClientHelper.SendRequestData((int)GameRequestType.WriteNoneAuthLog, new List<string> { text }, new List<byte[]>(), false);
    }
}
