using System.Diagnostics;

/// <summary>
/// 日志: every line goes through UnityEngine.Debug.Log.
/// </summary>
public static class Logger
{
    private static Stopwatch _timer = Stopwatch.StartNew();

    public static LogMode Mode;

    /// <summary>
    /// The values written one after another: Log("try reconnect: ", 2) gives "try reconnect: 2".
    /// </summary>
    public static void Log(params object[] values)
    {
        UnityEngine.Debug.Log(string.Concat(values));
    }

    public static void ResetTimer()
    {
        _timer.Restart();
    }

    /// <summary>
    /// Logs the milliseconds since ResetTimer at a numbered step.
    /// </summary>
    public static void Timer(int step)
    {
        Log("Timer ", step, ": ", _timer.ElapsedMilliseconds, " ms");
    }
}
