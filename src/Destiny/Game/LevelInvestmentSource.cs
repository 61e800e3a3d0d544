/*
 * Holds one level-investment configuration record (an ID, a name, text entries and a list of
 * reward configs) that protobuf serializes and ISource exposes. Through ILanguage, it moves each
 * reward's Description to and from SourceTranslateHelper under a key built from that reward's
 * position. Text saved by SaveConfigDesc therefore goes back to the right rewards in
 * LoadConfigDesc only while RewardList keeps the same order and length.
 */
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// 等级投资配置
    /// </summary>
    [ProtoContract]
    public class LevelInvestmentSource:ISource,ILanguage
    {
        public LevelInvestmentSource()
        {
            // Both lists start empty, so a new record's RewardList can be counted by the
            // description loops right away.
            RewardList = new List<ValueRewardConfig>();
            TextList = new List<TagText>();
        }

        /// <summary>
        /// 版本号
        /// </summary>
        [SourceField(Title = "版本号")][ProtoMember(1)]
        public int SourceVersion { get; set; }

        /// <summary>
        /// 等级投资ID
        /// </summary>
        [SourceField(Title = "等级投资ID")][ProtoMember(2)]
        public int LevelInvestmentID { get; set; }

        /// <summary>
        /// 等级投资名称
        /// </summary>
        [SourceField(Title = "等级投资名称")][ProtoMember(3)]
        public string Name { get; set; }

        /// <summary>
        /// 文字列表
        /// </summary>
        [SourceField( Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText) )][ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        /// <summary>
        /// 奖励配置
        /// </summary>
        [SourceField( Title = "奖励配置", SerializeType = SerializeType.ISourceEntityList, Type = typeof( ValueRewardConfig ) ), ProtoMember(5)]
        public List<ValueRewardConfig> RewardList { get; set; }

        /// <summary>
        /// SourceID is a second name for LevelInvestmentID, so setting either one changes both.
        /// </summary>
        public int SourceID
        {
            get { return LevelInvestmentID; }
            set { LevelInvestmentID = value; }
        }

        public string SourceName
        {
            get { return Name; }
        }

        public void Initialize()
        {
        }

        public void LoadConfigDesc()
        {
            for (int m = 0, n = RewardList.Count; m < n; m++ )
            {
                // The key is "RD_" plus the index, so the third reward reads "RD_2". Inserting or
                // removing a reward shifts which stored text each later reward gets.
                RewardList[m].Description = SourceTranslateHelper.LoadText( this, "RD_" + m );
            }
        }

        public void SaveConfigDesc()
        {
            for ( int m = 0, n = RewardList.Count; m < n; m++ )
            {
                // This writes under the same "RD_" index keys that LoadConfigDesc reads.
                SourceTranslateHelper.SaveText( this, "RD_" + m, RewardList[m].Description );
            }
        }
    }
}
