using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class FashionSource : ISource, ILanguage
    {
        /// <summary>
        /// All four lists start empty, so unlock requirements, values, appendices and text are
        /// never null.
        /// </summary>
        public FashionSource()
        {
            UnlockRequireList = new List<FashionUnlockRequire>();
            GameValueList = new List<GameValue>();
            FashionAppendixList = new List<FashionAppendix>();
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int FashionID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public int MobModelID { get; set; }

        [ProtoMember(5)]
        public List<FashionUnlockRequire> UnlockRequireList { get; set; }

        /// <summary>
        /// Img stays null when absent, since no default is set.
        /// </summary>
        [ProtoMember(6)]
        public string Img { get; set; }

        [ProtoMember(7)]
        public List<GameValue> GameValueList { get; set; }

        [ProtoMember(8)]
        public List<FashionAppendix> FashionAppendixList { get; set; }

        [ProtoMember(9)]
        public List<TagText> TextList { get; set; }

        /// <summary>
        /// Alias of FashionID, and only FashionID goes on the wire.
        /// </summary>
        public int SourceID { get { return FashionID; } set { FashionID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
