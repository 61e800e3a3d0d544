using Destiny.Framework;

/// <summary>
/// Hands a server message on to the observers of its GameLogType and to the open windows.
/// </summary>
public static class MessageHelper
{
    /// <summary>
    /// With log false the delivery is not logged: the frequent chat and battle messages pass it.
    /// Without gameEvent the observers get one that carries msg as its first value.
    /// </summary>
    public static void NotifyAll(Message msg, GameEvent gameEvent = null, bool log = true)
    {
        GameLogType logType = (GameLogType)msg.Type;
        if (log)
        {
            Logger.Log("notify ", UnityHelper.EnumToString(logType));
        }
        if (gameEvent == null)
        {
            gameEvent = new GameEvent();
            gameEvent.addArgs(msg);
        }
        ClientNotifier.GetInstance().NotifyAll(logType, gameEvent);
        WindowManager.Notifier.NotifyAll(msg);
    }
}
