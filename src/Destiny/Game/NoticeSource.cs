using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class NoticeSource : ISource, ILanguage
    {
        /// <summary>
        /// Lists start empty, so a notice saved without redirections or hide events reads back with
        /// lists.
        /// </summary>
        public NoticeSource()
        {
            TextList = new List<TagText>();
            RedirectionList = new List<Redirection>();
            HideEventList = new List<NoticeHideEvent>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int NoticeID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public string ImgPath { get; set; }

        /// <summary>
        /// Start and end times are kept as text, not as a date type, so their format is whatever
        /// the data holds.
        /// </summary>
        [ProtoMember(6)]
        public string StartTimeStr { get; set; }

        [ProtoMember(7)]
        public string EndTimeStr { get; set; }

        [ProtoMember(8)]
        public List<Redirection> RedirectionList { get; set; }

        [ProtoMember(9)]
        public NoticeType Type { get; set; }

        [ProtoMember(10)]
        public List<NoticeHideEvent> HideEventList { get; set; }

        /// <summary>
        /// Alias of NoticeID, and writes go straight through.
        /// </summary>
        public int SourceID { get { return NoticeID; } set { NoticeID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
