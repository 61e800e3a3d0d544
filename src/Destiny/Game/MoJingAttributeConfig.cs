using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class MoJingAttributeConfig
    {
        [ProtoMember(1)]
        public AttributeType AttributeType { get; set; }

        [ProtoMember(2)]
        public double AttributeValue { get; set; }

        [ProtoMember(3)]
        public double PercentageValue { get; set; }

        [ProtoMember(4)]
        public int Chance { get; set; }

        /// <summary>
        /// Builds a new AttributeValue on each call. Chance is not carried over, and the last
        /// argument is always 0.
        /// </summary>
        public AttributeValue ToAttribute()
        {
            return new AttributeValue(AttributeType, AttributeValue, PercentageValue, 0);
        }
    }
}
