using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A MoJing record that refers to its suit through MoJingSuitID. The suit data is not stored
    /// here.
    /// </summary>
    [ProtoContract]
    public class MoJingSource : ISource, ILanguage
    {
        public MoJingSource()
        {
            // Starts empty so a record saved without text reads back with a list.
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int MoJingID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Icon { get; set; }

        [ProtoMember(5)]
        public MoJingType Type { get; set; }

        [ProtoMember(6)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(7)]
        public int FixMoJingAttributePoolID { get; set; }

        [ProtoMember(8)]
        public int MoJingSuitID { get; set; }

        /// <summary>
        /// The suit this MoJing belongs to, looked up by MoJingSuitID.
        /// </summary>
        public MoJingSuitSource SuitData
        {
            // Recomputed from the cache on each read and not saved, so it changes as soon as
            // MoJingSuitID does.
            get { return SourceCache<MoJingSuitSource>.GetSource(MoJingSuitID); }
        }

        /// <summary>
        /// Alias of MoJingID, and writes go straight through.
        /// </summary>
        public int SourceID { get { return MoJingID; } set { MoJingID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
