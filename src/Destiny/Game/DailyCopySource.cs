using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class DailyCopySource : ISource, ILanguage
    {
        /// <summary>
        /// All six lists start empty, so each can be read or added to even when the data held none.
        /// </summary>
        public DailyCopySource()
        {
            TextList = new List<TagText>();
            DropItemList = new List<int>();
            EnemyList = new List<CopyEnemy>();
            BattleList = new List<int>();
            OpenWeekDay = new List<int>();
            RewardValueList = new List<GameValue>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int DailyCopyID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public int EnergyCost { get; set; }

        [ProtoMember(6)]
        public int RootID { get; set; }

        [ProtoMember(7)]
        public int Level { get; set; }

        [ProtoMember(8)]
        public List<int> DropItemList { get; set; }

        [ProtoMember(9)]
        public int ItemDropGroupID { get; set; }

        [ProtoMember(10)]
        public List<CopyEnemy> EnemyList { get; set; }

        [ProtoMember(11)]
        public List<int> BattleList { get; set; }

        [ProtoMember(12)]
        public int AdvanceFighting { get; set; }

        /// <summary>
        /// Entries are plain ints, and this type gives them no range check.
        /// </summary>
        [ProtoMember(13)]
        public List<int> OpenWeekDay { get; set; }

        /// <summary>
        /// Reads as the enum's zero value when absent.
        /// </summary>
        [ProtoMember(14)]
        public DailyCopyType Type { get; set; }

        [ProtoMember(15)]
        public List<GameValue> RewardValueList { get; set; }

        /// <summary>
        /// Alias of DailyCopyID, and only DailyCopyID is on the wire.
        /// </summary>
        public int SourceID { get { return DailyCopyID; } set { DailyCopyID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
