using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class EquipSuitSource : ISource
    {
        /// <summary>
        /// Both lists start empty, so a suit without attributes or equips still has non-null lists.
        /// </summary>
        public EquipSuitSource()
        {
            RankAttributeList = new List<RankAttributeValue>();
            EquipList = new List<int>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int EquipSuitID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<RankAttributeValue> RankAttributeList { get; set; }

        [ProtoMember(5)]
        public List<int> EquipList { get; set; }

        /// <summary>
        /// Alias of EquipSuitID and not serialized itself.
        /// </summary>
        public int SourceID { get { return EquipSuitID; } set { EquipSuitID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
