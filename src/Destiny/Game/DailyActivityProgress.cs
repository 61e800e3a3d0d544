using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's progress in one group of a daily activity.
    /// </summary>
    [ProtoContract]
    public class DailyActivityProgress : IProgress
    {
        public DailyActivityProgress()
        {
            ObjectiveList = new List<ProgressObjective>();
        }

        /// <summary>
        /// The DailyActivityID.
        /// </summary>
        [ProtoMember(1)]
        public int SourceID { get; set; }

        [ProtoMember(2)]
        public List<ProgressObjective> ObjectiveList { get; set; }

        [ProtoMember(3)]
        public bool IsPause { get; set; }

        /// <summary>
        /// The group of the activity this progress is for.
        /// </summary>
        [ProtoMember(4)]
        public int Group { get; set; }

        /// <summary>
        /// Looked up by SourceID on each access.
        /// </summary>
        public DailyActivitySource Data
        {
            get
            {
                return SourceCache<DailyActivitySource>.GetSource(SourceID);
            }
        }
    }
}
