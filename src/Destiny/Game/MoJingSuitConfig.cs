using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class MoJingSuitConfig
    {
        [ProtoMember(1)]
        public AttributeType Type { get; set; }

        [ProtoMember(2)]
        public double Value { get; set; }

        [ProtoMember(3)]
        public double PercentageValue { get; set; }

        [ProtoMember(4)]
        public int Rank { get; set; }

        [ProtoMember(5)]
        public int AbilityID { get; set; }

        /// <summary>
        /// Same shape as MoJingAttributeConfig.ToAttribute. Rank and AbilityID are not part of the
        /// result, and the last argument is always 0.
        /// </summary>
        public AttributeValue ToAttribute()
        {
            return new AttributeValue(Type, Value, PercentageValue, 0);
        }
    }
}
