using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A quest record. NextQuestList and RequireQuestList hold QuestIDs of other quests.
    /// </summary>
    [ProtoContract]
    public class QuestSource : ISource, ILanguage
    {
        /// <summary>
        /// Every list starts empty and Redirection starts as a new object, so none of them is null
        /// after construction or after reading.
        /// </summary>
        public QuestSource()
        {
            TextList = new List<TagText>();
            ObjectiveList = new List<Objective>();
            RewardItemList = new List<ItemReward>();
            RewardValueList = new List<GameValue>();
            NextQuestList = new List<int>();
            Redirection = new Redirection();
            RequireQuestList = new List<int>();
            // Reuses ItemReward, so a completion requirement has the same shape as a reward line.
            CompleteRequirement = new List<ItemReward>();
            AcceptDramaList = new List<AreaNPCDrama>();
            CompleteDramaList = new List<AreaNPCDrama>();
            ObjectiveDramaConfigList = new List<ObjectiveDramaConfig>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int QuestID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public QuestType Type { get; set; }

        [ProtoMember(6)]
        public List<Objective> ObjectiveList { get; set; }

        [ProtoMember(7)]
        public List<ItemReward> RewardItemList { get; set; }

        [ProtoMember(8)]
        public List<GameValue> RewardValueList { get; set; }

        [ProtoMember(9)]
        public List<int> NextQuestList { get; set; }

        [ProtoMember(10)]
        public Redirection Redirection { get; set; }

        [ProtoMember(11)]
        public int Order { get; set; }

        [ProtoMember(12)]
        public int RequireLevel { get; set; }

        [ProtoMember(13)]
        public List<int> RequireQuestList { get; set; }

        /// <summary>
        /// Kept separate from RequireLevel, which is stored under tag 12.
        /// </summary>
        [ProtoMember(14)]
        public int CompleteRequireLevel { get; set; }

        [ProtoMember(15)]
        public bool AutoComplete { get; set; }

        [ProtoMember(16)]
        public List<ItemReward> CompleteRequirement { get; set; }

        [ProtoMember(17)]
        public List<AreaNPCDrama> AcceptDramaList { get; set; }

        [ProtoMember(18)]
        public List<AreaNPCDrama> CompleteDramaList { get; set; }

        /// <summary>
        /// RootQuestID and QuestChainOrder are stored as given, and nothing here checks that they
        /// agree with NextQuestList.
        /// </summary>
        [ProtoMember(19)]
        public int RootQuestID { get; set; }

        [ProtoMember(20)]
        public int QuestChainOrder { get; set; }

        [ProtoMember(21)]
        public List<ObjectiveDramaConfig> ObjectiveDramaConfigList { get; set; }

        /// <summary>
        /// Alias of QuestID. Renumbering a quest leaves other quests' NextQuestList and
        /// RequireQuestList entries unchanged.
        /// </summary>
        public int SourceID { get { return QuestID; } set { QuestID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
