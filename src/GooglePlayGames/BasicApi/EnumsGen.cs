/*
 * Data source modes and gravity values with explicit, non-sequential numbers.
 */
namespace GooglePlayGames.BasicApi
{
    public enum DataSource
    {
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }

    public enum Gravity
    {
        /// <summary>
        /// No Gravity member holds 0, so default(Gravity) names none of them.
        /// </summary>
        TOP = 48,

        BOTTOM = 80,

        LEFT = 3,

        RIGHT = 5,

        CENTER_HORIZONTAL = 1,
    }
}
