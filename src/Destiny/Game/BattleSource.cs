using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class BattleSource : ISource, ILanguage
    {
        /// <summary>
        /// All three lists start empty, so a source without spawns, text or maps still has non-null
        /// lists.
        /// </summary>
        public BattleSource()
        {
            MonsterSpawnList = new List<BattleMonsterConfig>();
            TextList = new List<TagText>();
            BattleMapList = new List<BattleMap>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int BattleID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<BattleMonsterConfig> MonsterSpawnList { get; set; }

        [ProtoMember(5)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(6)]
        public List<BattleMap> BattleMapList { get; set; }

        /// <summary>
        /// Alias of BattleID with no ProtoMember, so only BattleID goes on the wire.
        /// </summary>
        public int SourceID { get { return BattleID; } set { BattleID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
