using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Five base lists on tags 4 to 8 and five growth lists on tags 9 to 13. Their order on the
    /// wire is fixed by those numbers.
    /// </summary>
    [ProtoContract]
    public class MoJingAttributePoolSource : ISource
    {
        public MoJingAttributePoolSource()
        {
            // All ten lists start empty. An empty repeated field is not written, so this keeps
            // them non-null after reading.
            AttributeList1 = new List<MoJingAttributeConfig>();
            AttributeList2 = new List<MoJingAttributeConfig>();
            AttributeList3 = new List<MoJingAttributeConfig>();
            AttributeList4 = new List<MoJingAttributeConfig>();
            AttributeList5 = new List<MoJingAttributeConfig>();
            GrowthAttributeList1 = new List<MoJingAttributeConfig>();
            GrowthAttributeList2 = new List<MoJingAttributeConfig>();
            GrowthAttributeList3 = new List<MoJingAttributeConfig>();
            GrowthAttributeList4 = new List<MoJingAttributeConfig>();
            GrowthAttributeList5 = new List<MoJingAttributeConfig>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int MoJingAttributePoolID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<MoJingAttributeConfig> AttributeList1 { get; set; }

        [ProtoMember(5)]
        public List<MoJingAttributeConfig> AttributeList2 { get; set; }

        [ProtoMember(6)]
        public List<MoJingAttributeConfig> AttributeList3 { get; set; }

        [ProtoMember(7)]
        public List<MoJingAttributeConfig> AttributeList4 { get; set; }

        [ProtoMember(8)]
        public List<MoJingAttributeConfig> AttributeList5 { get; set; }

        [ProtoMember(9)]
        public List<MoJingAttributeConfig> GrowthAttributeList1 { get; set; }

        [ProtoMember(10)]
        public List<MoJingAttributeConfig> GrowthAttributeList2 { get; set; }

        [ProtoMember(11)]
        public List<MoJingAttributeConfig> GrowthAttributeList3 { get; set; }

        [ProtoMember(12)]
        public List<MoJingAttributeConfig> GrowthAttributeList4 { get; set; }

        [ProtoMember(13)]
        public List<MoJingAttributeConfig> GrowthAttributeList5 { get; set; }

        /// <summary>
        /// SourceID and MoJingAttributePoolID are one value, so setting SourceID renumbers the
        /// pool.
        /// </summary>
        public int SourceID { get { return MoJingAttributePoolID; } set { MoJingAttributePoolID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
