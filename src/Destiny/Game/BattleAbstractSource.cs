using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class BattleAbstractSource : ISource
    {
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int AbstractID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public AbstractType Type { get; set; }

        /// <summary>
        /// Alias of AbstractID and not serialized on its own. This type has no lists, and
        /// Initialize does nothing.
        /// </summary>
        public int SourceID { get { return AbstractID; } set { AbstractID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
