using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GameValueSource : ISource, ILanguage
    {
        /// <summary>
        /// Both lists start empty, so a value with no text or sources still has non-null lists.
        /// </summary>
        public GameValueSource()
        {
            TextList = new List<TagText>();
            FromList = new List<Redirection>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int GameValueID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public GameValueType Type { get; set; }

        [ProtoMember(6)]
        public List<Redirection> FromList { get; set; }

        /// <summary>
        /// Alias of GameValueID and not written to the wire itself.
        /// </summary>
        public int SourceID { get { return GameValueID; } set { GameValueID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
