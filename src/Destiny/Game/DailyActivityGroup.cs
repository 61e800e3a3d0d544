using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class DailyActivityGroup
    {
        [ProtoMember(1)]
        public int Group { get; set; }

        [ProtoMember(2)]
        public int RewardID { get; set; }

        [ProtoMember(3)]
        public int RequireLevel { get; set; }

        /// <summary>
        /// RewardExp reads as 0 when it is absent from the data.
        /// </summary>
        [ProtoMember(4)]
        public int RewardExp { get; set; }
    }
}
