using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A loading tip with unlock conditions and first-time display triggers.
    /// </summary>
    [ProtoContract]
    public class LoadingTipSource : ISource, ILanguage
    {
        public LoadingTipSource()
        {
            // Starts empty so a tip saved without text reads back with a list, not null.
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int LoadingTipID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public int UnlockCampaign { get; set; }

        [ProtoMember(6)]
        public int UnlockQuest { get; set; }

        [ProtoMember(7)]
        public string ImgName { get; set; }

        [ProtoMember(8)]
        public int ShowFirstTimeBattleID { get; set; }

        [ProtoMember(9)]
        public int ShowFirstTimeZoneID { get; set; }

        /// <summary>
        /// Only tag 10 is written, so the member name does not appear in stored data.
        /// </summary>
        [ProtoMember(10)]
        public SystemType ShowFirstTimeFuncionOpen { get; set; }

        [ProtoMember(11)]
        public int HeroID { get; set; }

        [ProtoMember(12)]
        public int FashionID { get; set; }

        /// <summary>
        /// A false value is not written. Records saved before this field existed read back as
        /// false.
        /// </summary>
        [ProtoMember(13)]
        public bool CheckEnable { get; set; }

        /// <summary>
        /// Alias of LoadingTipID, and writes go straight through.
        /// </summary>
        public int SourceID { get { return LoadingTipID; } set { LoadingTipID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
