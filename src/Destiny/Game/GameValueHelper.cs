using System.Collections.Generic;

namespace Destiny.Game
{
    /// <summary>
    /// 游戏数值助手.
    /// </summary>
    public static class GameValueHelper
    {
        /// <summary>
        /// The game-value rewards of list (those with no ItemID) as game values of their type and
        /// number, in order; item rewards are left to ItemHelper.ToItemList.
        /// </summary>
        public static List<GameValue> ToGameValueList(List<ItemReward> list)
        {
            List<GameValue> values = new List<GameValue>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ItemID <= 0 && list[i].ValueType != GameValueType.Unknown)
                {
                    values.Add(new GameValue(list[i].ValueType, list[i].Number));
                }
            }
            return values;
        }
    }
}
