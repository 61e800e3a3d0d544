/*
 * Protobuf contract for one buff offer: a price, an attribute type, flat and percentage values
 * stored as fixed-size doubles, and a bought flag.
 */
using System;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class VoidTestBuffSale
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Price;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AttributeType AttributeType;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double AttributeValue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double PercentageValue;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool HasBought ;
        /// <summary>
        /// Index has no ProtoMember, so it is not serialized and reads 0 after deserialization
        /// unless it is set locally.
        /// </summary>
        public int Index;
    }
}
