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

        private static readonly Random _random = new Random();

        /// <summary>
        /// count entries of list picked at random, each at most once, in random order; all of
        /// them, shuffled, when list has no more than count.
        /// </summary>
        public static List<T> RandomShuffle<T>(this List<T> list, int count)
        {
            List<T> pool = new List<T>(list);
            List<T> picked = new List<T>();
            while (picked.Count < count && pool.Count > 0)
            {
                int index;
                lock (_random)
                {
                    index = _random.Next(pool.Count);
                }
                picked.Add(pool[index]);
                pool.RemoveAt(index);
            }
            return picked;
        }

        /// <summary>
        /// A new list holding list's entries followed by default entries (null for a class) up to
        /// count slots; list itself is left as it is.
        /// </summary>
        public static List<T> FillEmpty<T>(this List<T> list, int count)
        {
            List<T> filled = new List<T>(list);
            while (filled.Count < count)
            {
                filled.Add(default(T));
            }
            return filled;
        }
    }
}
