/*
 * Protobuf contract for a chest's state: a rewarded flag, an opened count, and value and drop
 * integers under both First and Normal prefixes. All six members are marked required and the
 * integers are written as two's-complement varints.
 */
using ProtoBuf;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class VoidTestChest
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool HasRewarded;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int OpenedTimes;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FirstValue;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int FirstDrop;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NormalValue;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int NormalDrop;
    }
}
