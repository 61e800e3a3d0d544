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

        /// <summary>
        /// The field at index as a number with a fraction, read in the current culture as
        /// written; 0 when it is missing or not a number.
        /// </summary>
        public static double GetDouble(this IList<string> list, int index)
        {
            double value;
            if (list == null || index < 0 || index >= list.Count || !double.TryParse(list[index], out value))
            {
                return 0;
            }
            return value;
        }

        /// <summary>
        /// The field at index as the enum member with that number.
        /// </summary>
        public static T GetEnum<T>(this IList<string> list, int index) where T : struct, Enum
        {
            return (T)Enum.ToObject(typeof(T), list.GetInt(index));
        }

        /// <summary>
        /// One entity read from each text; an empty text gives none.
        /// </summary>
        public static List<T> DeserializeEntityList<T>(this List<string> texts) where T : ISourceEntity, new()
        {
            List<T> list = new List<T>();
            foreach (string text in texts)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    T entity = new T();
                    entity.Deserialize(text);
                    list.Add(entity);
                }
            }
            return list;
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
