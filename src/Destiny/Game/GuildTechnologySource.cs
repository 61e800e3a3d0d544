using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The ProtoMember numbers are the wire tags. Changing or reusing one breaks reading data that
    /// was already saved.
    /// </summary>
    [ProtoContract]
    public class GuildTechnologySource : ISource, ILanguage
    {
        public GuildTechnologySource()
        {
            TextList = new List<TagText>();
            // Both lists start empty, so a record saved with an empty list still reads back with a
            // list rather than null.
            LevelConfigList = new List<GuildTechnologyConfig>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int GuidTechnologyID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public int BasicRoleID { get; set; }

        [ProtoMember(6)]
        public List<GuildTechnologyConfig> LevelConfigList { get; set; }

        [ProtoMember(7)]
        public string Icon { get; set; }

        [ProtoMember(8)]
        public int MaxLevel { get; set; }

        [ProtoMember(9)]
        public int RequireGuildTechnologyID { get; set; }

        [ProtoMember(10)]
        public int RequireGuildTechnologyLevel { get; set; }

        /// <summary>
        /// SourceID and GuidTechnologyID are the same value, so setting SourceID renumbers the
        /// record.
        /// </summary>
        public int SourceID { get { return GuidTechnologyID; } set { GuidTechnologyID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
