using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A suit with its per-entry configs in ConfigList.
    /// </summary>
    [ProtoContract]
    public class MoJingSuitSource : ISource, ILanguage
    {
        public MoJingSuitSource()
        {
            // Both lists start empty, so a suit saved without configs or text still reads back
            // with lists.
            ConfigList = new List<MoJingSuitConfig>();
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int MoJingSuitID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<MoJingSuitConfig> ConfigList { get; set; }

        [ProtoMember(5)]
        public string Icon { get; set; }

        [ProtoMember(6)]
        public List<TagText> TextList { get; set; }

        /// <summary>
        /// Alias of MoJingSuitID. Setting SourceID renumbers the suit.
        /// </summary>
        public int SourceID { get { return MoJingSuitID; } set { MoJingSuitID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
