using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class ExpSource : ISource
    {
        /// <summary>
        /// ExpTable starts empty so it is never null, even for data with no levels.
        /// </summary>
        public ExpSource()
        {
            ExpTable = new List<LevelExp>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int ExpID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public ExpType Type { get; set; }

        [ProtoMember(5)]
        public List<LevelExp> ExpTable { get; set; }

        /// <summary>
        /// Alias of ExpID, and only ExpID is serialized.
        /// </summary>
        public int SourceID { get { return ExpID; } set { ExpID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
