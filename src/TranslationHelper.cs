using System.Collections.Generic;

/// <summary>
/// 翻译助手: the text shown for a translation key, from the language pack LanguageManager keeps.
/// </summary>
public static class TranslationHelper
{
    private static Dictionary<string, string> _texts { get { return LanguageManager.Pack.GlobalTranslationTable; } }

    /// <summary>
    /// The text for key, or the key itself when there is no text for it.
    /// </summary>
    public static string Translate(this string key)
    {
        string text;
        if (key != null && _texts.TryGetValue(key, out text))
        {
            return text;
        }
        return key;
    }
}
