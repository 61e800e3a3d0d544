using System;
using System.Collections.Generic;
using System.Linq;

namespace Destiny.Framework
{
    /// <summary>
    /// 集合助手: reads that give a default instead of throwing, and writes that replace.
    /// </summary>
    public static class CollectionHelper
    {
        /// <summary>
        /// The item at index, or defaultValue when the list is null or the index is out of range.
        /// </summary>
        public static T Get<T>(this IList<T> list, int index, T defaultValue = default(T))
        {
            if (list == null || index < 0 || index >= list.Count)
            {
                return defaultValue;
            }
            return list[index];
        }

        /// <summary>
        /// The value under key, or defaultValue when there is none.
        /// </summary>
        public static V Get<K, V>(this IDictionary<K, V> dict, K key, V defaultValue = default(V))
        {
            V value;
            return dict.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static bool Has<T>(this IEnumerable<T> list, Func<T, bool> predicate)
        {
            return list.Any(predicate);
        }

        /// <summary>
        /// Sets key to value, replacing what was there.
        /// </summary>
        public static void Renew<K, V>(this IDictionary<K, V> dict, K key, V value)
        {
            dict[key] = value;
        }

        /// <summary>
        /// Sets key to value, replacing what was there.
        /// </summary>
        public static void Set<K, V>(this IDictionary<K, V> dict, K key, V value)
        {
            dict[key] = value;
        }

        /// <summary>
        /// Adds key with value, or replaces the value a key already has.
        /// </summary>
        public static void Add<K, V>(IDictionary<K, V> dict, K key, V value)
        {
            dict[key] = value;
        }

        /// <summary>
        /// Adds value to the list under key, making the list when the key is new. With allowSame
        /// false a value already in the list is not added again.
        /// </summary>
        public static void Add<K, V>(IDictionary<K, List<V>> dict, K key, V value, bool allowSame)
        {
            List<V> list;
            if (!dict.TryGetValue(key, out list))
            {
                list = new List<V>();
                dict[key] = list;
            }
            if (allowSame || !list.Contains(value))
            {
                list.Add(value);
            }
        }
    }
}
