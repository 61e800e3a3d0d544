using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class CopyEnemy
    {
        [ProtoMember(1)]
        public int MobID { get; set; }

        /// <summary>
        /// EliteType reads as the enum's zero value when absent.
        /// </summary>
        [ProtoMember(2)]
        public EliteType EliteType { get; set; }

        [ProtoMember(3)]
        public int Level { get; set; }

        [ProtoMember(4)]
        public int StarLevel { get; set; }
    }
}
