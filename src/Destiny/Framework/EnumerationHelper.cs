using System;

namespace Destiny.Framework
{
    /// <summary>
    /// 枚举扩展方法。
    /// </summary>
    public static class EnumerationHelper
    {
        /// <summary>
        /// 判断指定的内容是否在当前内容中存在。
        /// </summary>
        /// <typeparam name="T">期望的类型。</typeparam>
        /// <param name="type">要判断的内容。</param>
        /// <param name="value">期望的内容。</param>
        /// <returns>如果期望的内容包含在判断内容中，则返回true,否则返回false</returns>
        public static bool Has<T>(this System.Enum type, T value)
        {
            // True when any bit of value is also set, not only when all are. A zero value always
            // gives false.
            return (Convert.ToInt32(type) & Convert.ToInt32(value)) != 0;
        }

        public static T Add<T>(this System.Enum type, T value)
        {
            // Unboxing the int to T works only when T is an int-backed enum. Other underlying
            // types throw at this cast.
            return (T)(object)(Convert.ToInt32(type) | Convert.ToInt32(value));
        }

        public static T Remove<T>(this System.Enum type, T value)
        {
            return (T)(object)(Convert.ToInt32(type) & ~Convert.ToInt32(value));
        }
    }
}
