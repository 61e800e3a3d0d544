using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class CampSource : ISource, ILanguage
    {
        public CampSource()
        {
            // Only TextList needs a starting value here, and it begins empty, never null.
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int CampID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        /// <summary>
        /// Alias of CampID, so setting either one changes both.
        /// </summary>
        public int SourceID { get { return CampID; } set { CampID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
