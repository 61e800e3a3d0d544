using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class DailyActivitySource : ISource, ILanguage
    {
        /// <summary>
        /// Lists start empty, not null, so objectives, groups and final rewards can be looped over
        /// without checks.
        /// </summary>
        public DailyActivitySource()
        {
            TextList = new List<TagText>();
            ObjectiveList = new List<Objective>();
            GroupList = new List<DailyActivityGroup>();
            FinalRewardList = new List<MaterialItem>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int DailyActivityID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public string Icon { get; set; }

        [ProtoMember(6)]
        public List<Objective> ObjectiveList { get; set; }

        [ProtoMember(7)]
        public List<DailyActivityGroup> GroupList { get; set; }

        [ProtoMember(8)]
        public int RequireLevel { get; set; }

        [ProtoMember(9)]
        public List<MaterialItem> FinalRewardList { get; set; }

        /// <summary>
        /// Alias of DailyActivityID and not written to the wire itself.
        /// </summary>
        public int SourceID { get { return DailyActivityID; } set { DailyActivityID = value; } }
        public string SourceName { get { return Name; } }
        /// <summary>
        /// Empty, because this type needs no setup after its fields are read.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
