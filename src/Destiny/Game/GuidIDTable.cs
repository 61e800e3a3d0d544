/*
 * Protobuf pair of two Guids, with a parameterless constructor and one that sets Key and Value.
 */
using System;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GuidIDTable
    {
        public GuidIDTable() { }

        public GuidIDTable(Guid key, Guid value)
        {
            this.Key = key;
            this.Value = value;
        }

        [ProtoMember(1)]
        public Guid Key;

        [ProtoMember(2)]
        public Guid Value;
    }
}
