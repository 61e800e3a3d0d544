using System;

namespace Destiny.Framework
{
    /// <summary>
    /// 数学助手
    /// </summary>
    public static class MathHelper
    {
        /// <summary>
        /// A number from min up to, not including, max.
        /// </summary>
        public static int GetRandom(int min, int max, Random random)
        {
            return random.Next(min, max);
        }

        /// <summary>
        /// A count as a short label: in full below 100000 (99999 stays "99999"), in whole
        /// thousands below 100 million (123456 gives "123K"), else in whole millions (123456789
        /// gives "123M").
        /// </summary>
        public static string ToDigital(int value)
        {
            int size = Math.Abs(value);
            if (size < 100000)
            {
                return value.ToString();
            }
            if (size < 100000000)
            {
                return value / 1000 + "K";
            }
            return value / 1000000 + "M";
        }
    }
}
