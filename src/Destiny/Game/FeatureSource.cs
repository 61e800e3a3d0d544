using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class FeatureSource : ISource, ILanguage
    {
        /// <summary>
        /// TextList starts empty and is never null.
        /// </summary>
        public FeatureSource()
        {
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int FeatureID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public FeatureType Type { get; set; }

        /// <summary>
        /// Level reads as 0 when absent, and this type sets no other default.
        /// </summary>
        [ProtoMember(5)]
        public int Level { get; set; }

        [ProtoMember(6)]
        public string Icon { get; set; }

        [ProtoMember(7)]
        public List<TagText> TextList { get; set; }

        /// <summary>
        /// Alias of FeatureID, and only FeatureID is serialized.
        /// </summary>
        public int SourceID { get { return FeatureID; } set { FeatureID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
