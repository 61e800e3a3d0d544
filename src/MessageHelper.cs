using Destiny.Framework;

/// <summary>
/// Hands a server message on to the observers of its GameLogType.
/// </summary>
public static class MessageHelper
{
    /// <summary>
    /// With log false the delivery is not logged: the frequent chat and battle messages pass it.
    /// </summary>
    public static void NotifyAll(Message msg, GameEvent gameEvent = null, bool log = true)
    {
        GameLogType logType = (GameLogType)msg.Type;
        if (log)
        {
            Logger.Log("notify ", UnityHelper.EnumToString(logType));
        }
        ClientNotifier.GetInstance().NotifyAll(logType, gameEvent);
    }
}
