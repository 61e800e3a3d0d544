using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class EquipSource : ISource, ILanguage
    {
        /// <summary>
        /// The three lists start empty so code can add roles, text and attributes without a null
        /// check.
        /// </summary>
        public EquipSource()
        {
            TextList = new List<TagText>();
            RequireBasicRoleList = new List<int>();
            BaseAttributeList = new List<RankAttributeValue>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int EquipID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public List<int> RequireBasicRoleList { get; set; }

        [ProtoMember(6)]
        public List<RankAttributeValue> BaseAttributeList { get; set; }

        [ProtoMember(7)]
        public int MaxStar { get; set; }

        /// <summary>
        /// The property shares its type's name, and C# resolves that name to the property or the
        /// type by context.
        /// </summary>
        [ProtoMember(8)]
        public EquipBasicPosition EquipBasicPosition { get; set; }

        [ProtoMember(9)]
        public string Icon { get; set; }

        [ProtoMember(10)]
        public Rarity Rarity { get; set; }

        [ProtoMember(11)]
        public int Price { get; set; }

        [ProtoMember(12)]
        public int EquipSuitID { get; set; }

        /// <summary>
        /// Alias of EquipID, and only EquipID goes on the wire.
        /// </summary>
        public int SourceID { get { return EquipID; } set { EquipID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
