using System;
using System.Collections.Generic;
using System.Linq;

namespace Destiny.Framework
{
    /// <summary>
    /// Reads of the fields of a split text line, and the split itself.
    /// </summary>
    public static class LinqHelper
    {
        /// <summary>
        /// The field at index as a number; defaultValue (0) when it is missing or not a number.
        /// </summary>
        public static int GetInt(this IList<string> list, int index, int defaultValue = 0)
        {
            int value;
            if (list == null || index < 0 || index >= list.Count || !int.TryParse(list[index], out value))
            {
                return defaultValue;
            }
            return value;
        }

        public static string GetString(string[] array, int index, string defaultValue)
        {
            return index >= 0 && index < array.Length ? array[index] : defaultValue;
        }

        public static int ToInt(this Enum value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// Splits at each separator and trims every part. Empty parts stay, so fields keep their
        /// positions: "1^ ^3" gives "1", "", "3".
        /// </summary>
        public static string[] SplitTrim(this string text, string separator)
        {
            return text.Split(new[] { separator }, StringSplitOptions.None).Select(s => s.Trim()).ToArray();
        }
    }
}
