using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class NoviceSource : ISource
    {
        /// <summary>
        /// Node starts as an empty NoviceNode, so it is never null after construction.
        /// </summary>
        public NoviceSource()
        {
            Node = new NoviceNode();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int NoviceID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public NoviceNode Node { get; set; }

        /// <summary>
        /// Alias of NoviceID. Setting SourceID renumbers the record.
        /// </summary>
        public int SourceID { get { return NoviceID; } set { NoviceID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
