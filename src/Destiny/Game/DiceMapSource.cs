using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class DiceMapSource : ISource, ILanguage
    {
        /// <summary>
        /// All five lists start empty, never null, so a map lacking battles, open days, AFK
        /// settings or drop displays still yields non-null lists.
        /// </summary>
        public DiceMapSource()
        {
            TextList = new List<TagText>();
            BattleList = new List<DiceMapBattleConfig>();
            OpenWeekDay = new List<int>();
            AFKConfigList = new List<DiceMapAFKConfig>();
            ShowDropList = new List<DiceMapDropDisplay>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int DiceMapID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public int MaxPoint { get; set; }

        [ProtoMember(6)]
        public List<DiceMapBattleConfig> BattleList { get; set; }

        [ProtoMember(7)]
        public int RootID { get; set; }

        [ProtoMember(8)]
        public int MapLevel { get; set; }

        [ProtoMember(9)]
        public int RequireLevel { get; set; }

        /// <summary>
        /// Plain ints with no range check in this type.
        /// </summary>
        [ProtoMember(10)]
        public List<int> OpenWeekDay { get; set; }

        [ProtoMember(11)]
        public int RollEnergy { get; set; }

        [ProtoMember(12)]
        public int PointPerThrow { get; set; }

        [ProtoMember(13)]
        public List<DiceMapAFKConfig> AFKConfigList { get; set; }

        [ProtoMember(14)]
        public List<DiceMapDropDisplay> ShowDropList { get; set; }

        [ProtoMember(15)]
        public int MobID { get; set; }

        /// <summary>
        /// Alias of DiceMapID, and only DiceMapID is serialized.
        /// </summary>
        public int SourceID { get { return DiceMapID; } set { DiceMapID = value; } }
        public string SourceName { get { return Name; } }
        /// <summary>
        /// Empty, because nothing is set up after loading.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
