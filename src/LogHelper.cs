/// <summary>
/// 日志助手: one value a line, through Logger.
/// </summary>
public static class LogHelper
{
    public static void Log(object value)
    {
        Logger.Log(value);
    }
}
