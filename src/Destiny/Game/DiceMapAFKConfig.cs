using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class DiceMapAFKConfig
    {
        /// <summary>
        /// Each field reads as 0 when the data leaves it out.
        /// </summary>
        [ProtoMember(1)]
        public int AFKDuration { get; set; }

        [ProtoMember(2)]
        public int AFKEnergy { get; set; }

        [ProtoMember(3)]
        public int AFKDropGroupID { get; set; }
    }
}
