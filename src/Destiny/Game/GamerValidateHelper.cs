namespace Destiny.Game
{
    /// <summary>
    /// 玩家校验助手: checks a gamer's holdings before a request is sent.
    /// </summary>
    public static class GamerValidateHelper
    {
        /// <summary>
        /// Whether the gamer holds at least cost of the value type; a type he holds none of
        /// counts as 0.
        /// </summary>
        public static bool ValidateCost(LocalGamer gamer, GameValueType type, int cost)
        {
            GameValue value = gamer.ValueList.Find(t => t.Type == type);
            int held = value != null ? value.Value : 0;
            return held >= cost;
        }
    }
}
