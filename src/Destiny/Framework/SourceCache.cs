using System.Collections.Generic;

namespace Destiny.Framework
{
    /// <summary>
    /// The loaded records of one config table, found by SourceID.
    /// </summary>
    public static class SourceCache<T> where T : class, ISource
    {
        private static List<T> _sourceList = new List<T>();
        private static Dictionary<int, T> _sourceTable = new Dictionary<int, T>();

        /// <summary>
        /// The record with this ID, or null when the table has none.
        /// </summary>
        public static T GetSource(int id)
        {
            T source;
            return _sourceTable.TryGetValue(id, out source) ? source : null;
        }

        public static List<T> GetSourceList()
        {
            return _sourceList;
        }

        /// <summary>
        /// Replaces the whole table. With two records of one ID, GetSource gives the later one.
        /// </summary>
        public static void Renew(List<T> sourceList)
        {
            var list = new List<T>(sourceList);
            var table = new Dictionary<int, T>();
            foreach (var source in list)
            {
                table[source.SourceID] = source;
            }
            _sourceTable = table;
            _sourceList = list;
        }
    }
}
