using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A mail template whose text is held in TextList. Type is stored as the enum's number under
    /// tag 4.
    /// </summary>
    [ProtoContract]
    public class MailTemplateSource : ISource, ILanguage
    {
        public MailTemplateSource()
        {
            // Starts empty so templates saved without text still read back with a list.
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int MailTemplateID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public MailTemplateType Type { get; set; }

        [ProtoMember(5)]
        public List<TagText> TextList { get; set; }

        public int SourceID { get { return MailTemplateID; } set { MailTemplateID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
