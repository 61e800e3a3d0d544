using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class RankAttributeValue
    {
        [ProtoMember(1)]
        public AttributeType Type { get; set; }

        [ProtoMember(2)]
        public double Value { get; set; }

        [ProtoMember(3)]
        public double PercentageValue { get; set; }

        [ProtoMember(4)]
        public int Flag { get; set; }

        [ProtoMember(5)]
        public int Rank { get; set; }

        /// <summary>
        /// Rank is not passed on: the AttributeValue gets only Type, Value, PercentageValue and
        /// Flag, in that order.
        /// </summary>
        public AttributeValue ToAttribute()
        {
            return new AttributeValue(Type, Value, PercentageValue, Flag);
        }
    }
}
