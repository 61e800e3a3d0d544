namespace Destiny.Game
{
    /// <summary>
    /// 界面助手.
    /// </summary>
    public static class UIHelper
    {
        /// <summary>
        /// The text describing an ability at level. The ability texts and their level format come
        /// with the language pack (a later issue); until then the description is shown as it is,
        /// for any level and detail, and a missing one as "".
        /// </summary>
        public static string GetAbilityDescription(string description, int level, bool detail)
        {
            return description ?? "";
        }
    }
}
