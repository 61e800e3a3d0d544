/*
 * Protobuf contract recording a wiki entry's type, source ID and gain date. GainDate is optional
 * on the wire, so when it is absent it keeps DateTime's default value.
 */
using Destiny.Framework;
using System;
using UnityEngine;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class WikiData
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public WikiType Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int SourceID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DateTime GainDate;
    }
}
