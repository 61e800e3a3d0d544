/*
 * Protobuf record pairing a WantedID with a Times count; both members are required and written as
 * two's-complement varints.
 */
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class WantedHistory
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WantedID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Times;
    }
}
