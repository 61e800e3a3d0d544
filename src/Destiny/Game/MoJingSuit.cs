using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// How many worn MoJing pieces belong to one suit (MoJingHelper.GetMoJingSuitList counts
    /// them).
    /// </summary>
    public class MoJingSuit
    {
        public int MoJingSuitID;

        public int MoJingNumber;

        /// <summary>
        /// Looked up by MoJingSuitID on each access.
        /// </summary>
        public MoJingSuitSource Data
        {
            get
            {
                return SourceCache<MoJingSuitSource>.GetSource(MoJingSuitID);
            }
        }
    }
}
