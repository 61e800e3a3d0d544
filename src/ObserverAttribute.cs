using System;

/// <summary>
/// Marks a method void M(GameEvent) that ClientNotifier calls when the given GameLogType is
/// notified. One method may observe several types.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public class ObserverAttribute : Attribute
{
    public GameLogType LogType;

    public ObserverAttribute(GameLogType logType)
    {
        LogType = logType;
    }
}
