using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GirlSource : ISource, ILanguage
    {
        /// <summary>
        /// Both lists start empty, so a source without text or dialogs still has non-null lists.
        /// </summary>
        public GirlSource()
        {
            TextList = new List<TagText>();
            DialogList = new List<GirlDialog>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int GirlID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public List<GirlDialog> DialogList { get; set; }

        [ProtoMember(6)]
        public int MobID { get; set; }

        /// <summary>
        /// Alias of GirlID, and only GirlID is serialized.
        /// </summary>
        public int SourceID { get { return GirlID; } set { GirlID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
