using System;
using System.Collections.Generic;

/// <summary>
/// The values that go with a notified GameLogType, in the order they were added.
/// </summary>
public class GameEvent
{
    private List<object> _args = new List<object>();

    public void addArgs(object arg)
    {
        _args.Add(arg);
    }

    public List<object> getArgs()
    {
        return _args;
    }

    /// <summary>
    /// The value at index as a number (an enum gives its code).
    /// </summary>
    public int GetInt(int index)
    {
        return Convert.ToInt32(_args[index]);
    }
}
