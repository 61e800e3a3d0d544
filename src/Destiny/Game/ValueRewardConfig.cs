using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class ValueRewardConfig
    {
        [ProtoMember(1)]
        public int Order { get; set; }

        [ProtoMember(2)]
        public int RewardID { get; set; }

        [ProtoMember(3)]
        public int Value { get; set; }

        /// <summary>
        /// Not serialized: LevelInvestmentSource fills it from and saves it to its TextList.
        /// </summary>
        public string Description { get; set; }
    }
}
