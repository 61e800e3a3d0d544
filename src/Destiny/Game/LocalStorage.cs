using System;
using System.Globalization;
using UnityEngine;

namespace Destiny.Game
{
    /// <summary>
    /// 本地存储: values kept on the device through PlayerPrefs. A value is stored under the number
    /// of its LocalStorageType, followed by "_" and key when a key is given (a gamer ID, an SDK
    /// tag), so each gamer keeps a value of his own.
    /// </summary>
    public static class LocalStorage
    {
        private static string GetPrefsKey(LocalStorageType type, string key)
        {
            string prefsKey = ((int)type).ToString(CultureInfo.InvariantCulture);
            if (!string.IsNullOrEmpty(key))
            {
                prefsKey += "_" + key;
            }
            return prefsKey;
        }

        /// <summary>
        /// Stores value and writes it out at once. An int stays an int; any other value is kept as
        /// its invariant text.
        /// </summary>
        public static void Save<T>(LocalStorageType type, T value, string key = "")
        {
            string prefsKey = GetPrefsKey(type, key);
            if (value is int)
            {
                PlayerPrefs.SetInt(prefsKey, (int)(object)value);
            }
            else
            {
                PlayerPrefs.SetString(prefsKey, Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            PlayerPrefs.Save();
        }

        /// <summary>
        /// The value stored for type and key, or the default of T (null for a string) when there
        /// is none.
        /// </summary>
        public static T Load<T>(LocalStorageType type, string key = "")
        {
            string prefsKey = GetPrefsKey(type, key);
            if (!PlayerPrefs.HasKey(prefsKey))
            {
                return default(T);
            }
            if (typeof(T) == typeof(int))
            {
                return (T)(object)PlayerPrefs.GetInt(prefsKey);
            }
            string text = PlayerPrefs.GetString(prefsKey);
            if (typeof(T) == typeof(string))
            {
                return (T)(object)text;
            }
            return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
        }

        public static bool HasKey(LocalStorageType type, string key = "")
        {
            return PlayerPrefs.HasKey(GetPrefsKey(type, key));
        }
    }
}
