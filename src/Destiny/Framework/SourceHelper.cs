/*
 * Turns a list of IJSON items into a List<object> holding each item's ToJSON() result in the same
 * order; an empty list gives an empty result.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace Destiny.Framework
{
    /// <summary>
    /// 数据库助手
    /// </summary>
    public static class SourceHelper
    {
        /// <summary>
        /// 普通列表转换为JSONable列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="dataList"></param>
        /// <returns></returns>
        public static object ToJSON<T>(this List<T> dataList) where T : IJSON
        {
            List<object> jsonList = new List<object>();
            for (int i = 0, imax = dataList.Count; i < imax; i++)
            {
                T one = dataList[i];
                jsonList.Add(one.ToJSON());
            }
            return jsonList;
        }
    }
}
