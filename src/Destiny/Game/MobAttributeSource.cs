using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Holds a base table and a growth table of attribute values, stored under separate tags.
    /// </summary>
    [ProtoContract]
    public class MobAttributeSource : ISource
    {
        public MobAttributeSource()
        {
            // Both tables start empty, so records saved without one read back with a list, not
            // null.
            AttributeTable = new List<AttributeValue>();
            GrowthAttributeTable = new List<AttributeValue>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int MobAttributeID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<AttributeValue> AttributeTable { get; set; }

        [ProtoMember(5)]
        public List<AttributeValue> GrowthAttributeTable { get; set; }

        [ProtoMember(6)]
        public MobAttributeType Type { get; set; }

        [ProtoMember(7)]
        public MobAttributeTargetType TargetType { get; set; }

        /// <summary>
        /// Alias of MobAttributeID, and writes go straight through.
        /// </summary>
        public int SourceID { get { return MobAttributeID; } set { MobAttributeID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
