using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's progress in one quest (also used for adventure guide and novice quests).
    /// </summary>
    [ProtoContract]
    public class QuestProgress : IProgress
    {
        public QuestProgress()
        {
            ObjectiveList = new List<ProgressObjective>();
        }

        /// <summary>
        /// The QuestID.
        /// </summary>
        [ProtoMember(1)]
        public int SourceID { get; set; }

        [ProtoMember(2)]
        public List<ProgressObjective> ObjectiveList { get; set; }

        [ProtoMember(3)]
        public bool IsPause { get; set; }

        /// <summary>
        /// Looked up by SourceID on each access; null when the quest table lacks it.
        /// </summary>
        public QuestSource Data
        {
            get
            {
                return SourceCache<QuestSource>.GetSource(SourceID);
            }
        }
    }
}
