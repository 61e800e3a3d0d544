using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class CopySource : ISource, ILanguage
    {
        /// <summary>
        /// All seven lists start empty, so sources lacking drops, enemies, battles or rewards still
        /// give non-null lists.
        /// </summary>
        public CopySource()
        {
            TextList = new List<TagText>();
            DropItemList = new List<int>();
            DropGroupCDList = new List<CopyCDDrop>();
            EnemyList = new List<CopyEnemy>();
            RewardValueList = new List<GameValue>();
            BattleList = new List<int>();
            FirstWinRewardList = new List<ItemReward>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int CopyID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Icon { get; set; }

        [ProtoMember(5)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(6)]
        public int RequireCopyID { get; set; }

        [ProtoMember(7)]
        public List<int> DropItemList { get; set; }

        [ProtoMember(8)]
        public List<CopyCDDrop> DropGroupCDList { get; set; }

        [ProtoMember(9)]
        public List<CopyEnemy> EnemyList { get; set; }

        [ProtoMember(10)]
        public List<GameValue> RewardValueList { get; set; }

        [ProtoMember(11)]
        public List<int> BattleList { get; set; }

        [ProtoMember(12)]
        public List<ItemReward> FirstWinRewardList { get; set; }

        [ProtoMember(13)]
        public int DisplayEnemyMobID { get; set; }

        /// <summary>
        /// An int here, unlike the float Scale in BattleMonsterConfig.
        /// </summary>
        [ProtoMember(14)]
        public int DisplayEnemyScale { get; set; }

        [ProtoMember(15)]
        public int AdvanceFighting { get; set; }

        [ProtoMember(16)]
        public int RequireFighting { get; set; }

        [ProtoMember(17)]
        public int RequireLevel { get; set; }

        /// <summary>
        /// False when the data leaves it out.
        /// </summary>
        [ProtoMember(18)]
        public bool IsBoss { get; set; }

        /// <summary>
        /// Alias of CopyID, and only CopyID is serialized.
        /// </summary>
        public int SourceID { get { return CopyID; } set { CopyID = value; } }
        public string SourceName { get { return Name; } }
        /// <summary>
        /// Does nothing, because this type derives no values after loading.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
