using System.Collections.Generic;

/// <summary>
/// 翻译助手: the text shown for a translation key. The texts are loaded by a later issue (the
/// language pack); until then the table is empty and every key reads as itself.
/// </summary>
public static class TranslationHelper
{
    private static readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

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
