/*
 * Protobuf pair of a VIP buff type and an integer value, with a parameterless constructor and one
 * that sets both fields.
 */
using System;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class VIPBuff
    {
        [ProtoMember(1)]
        public VIPBuffType Type;

        [ProtoMember(2)]
        public int Value;

        public VIPBuff()
        {
        }

        public VIPBuff(VIPBuffType type, int value)
        {
            this.Type = type;
            this.Value = value;
        }
    }
}
