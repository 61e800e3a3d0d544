/// <summary>
/// Unity 助手
/// </summary>
public static class UnityHelper
{
    /// <summary>
    /// An enum member's name.
    /// </summary>
    public static string EnumToString<T>(this T value)
    {
        return value.ToString();
    }
}
