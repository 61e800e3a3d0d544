using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Cost and attribute set for one Level of a guild technology.
    /// </summary>
    [ProtoContract]
    public class GuildTechnologyConfig
    {
        public GuildTechnologyConfig()
        {
            // Empty by default. An empty list is not written on the wire, so this keeps the table
            // non-null after reading.
            AttributeTable = new List<AttributeValue>();
        }

        [ProtoMember(1)]
        public int Level { get; set; }

        [ProtoMember(2)]
        public int CostGuildPoint { get; set; }

        [ProtoMember(3)]
        public int CostMoney { get; set; }

        [ProtoMember(4)]
        public List<AttributeValue> AttributeTable { get; set; }
    }
}
