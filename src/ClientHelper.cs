using System;
using System.Collections.Generic;
using System.Linq;
using Destiny.Framework;

/// <summary>
/// Sends requests to the game server through GameClient.
/// </summary>
public static class ClientHelper
{
    /// <summary>
    /// Sends type with vars as its strings (ToString of each, "" for null). The request waits for
    /// its reply and is sent again after a reconnect. listener is the object the request is made
    /// for; it does not change what is sent.
    /// </summary>
    public static void SendRequest(object listener, GameRequestType type, params object[] vars)
    {
        List<string> varTable = vars.Select(v => v == null ? string.Empty : v.ToString()).ToList();
        Send(new RequestData { Type = (int)type, VarTable = varTable }, true);
    }

    /// <summary>
    /// Sends a request of the given code with its strings and serialized objects; it waits for
    /// its reply, and with needResend it is also sent again after a reconnect.
    /// </summary>
    public static void SendRequestData(int type, List<string> vars, List<byte[]> objs, bool needResend = false)
    {
        Send(new RequestData { Type = type, VarTable = vars, ObjectTable = objs }, needResend);
    }

    private static void Send(RequestData requestData, bool needResend)
    {
        requestData.SendTime = DateTime.Now;
        GameClient.Instance().RequestData(requestData, true, needResend);
    }
}
