/*
 * Protobuf record of the running total and last charge date for one charge configuration type.
 */
using System;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerChargeRecord
    {
        [ProtoMember(1)]
        public ChargeConfigType Type; 

        [ProtoMember(2)]
        public int TotalValue; 

        [ProtoMember(3)]
        public DateTime LastChargeDate;
    }
}
