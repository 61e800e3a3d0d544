using System.Collections.Generic;

namespace Destiny.Framework
{
    /// <summary>
    /// Texts of a config record, kept in its TextList under a tag ("D", "B", ...).
    /// </summary>
    public static class SourceTranslateHelper
    {
        /// <summary>
        /// The text under key, or "" when the record has none.
        /// </summary>
        public static string LoadText(this ILanguage src, string key)
        {
            if (src.TextList == null)
            {
                return "";
            }
            var tagText = src.TextList.Find(t => t.Tag == key);
            return tagText == null ? "" : tagText.Text;
        }

        /// <summary>
        /// Sets the text under key, adding the entry when the record has none yet.
        /// </summary>
        public static void SaveText(this ILanguage src, string key, string value)
        {
            if (src.TextList == null)
            {
                src.TextList = new List<TagText>();
            }
            var tagText = src.TextList.Find(t => t.Tag == key);
            if (tagText == null)
            {
                src.TextList.Add(new TagText { Tag = key, Text = value });
            }
            else
            {
                tagText.Text = value;
            }
        }
    }
}
