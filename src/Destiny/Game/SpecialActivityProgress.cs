using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's progress in one group of a special activity, keyed by the activity's UniqueID
    /// and the Group.
    /// </summary>
    [ProtoContract]
    public class SpecialActivityProgress : IProgress
    {
        public SpecialActivityProgress()
        {
            ObjectiveList = new List<ProgressObjective>();
        }

        [ProtoMember(1)]
        public int SourceID { get; set; }

        [ProtoMember(2)]
        public List<ProgressObjective> ObjectiveList { get; set; }

        [ProtoMember(3)]
        public bool IsPause { get; set; }

        /// <summary>
        /// The UniqueID of the special activity.
        /// </summary>
        [ProtoMember(4)]
        public Guid UniqueID { get; set; }

        [ProtoMember(5)]
        public int Group { get; set; }
    }
}
