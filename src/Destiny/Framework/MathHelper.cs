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
    }
}
