/*
 * Protobuf record pairing a Guid with a list of DateRecord steps.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class RMBBuyRMBHistory
    {
        [ProtoMember(1)]
        public Guid UniqueID;

        [ProtoMember(2)]
        public List<DateRecord> StepList = new List<DateRecord>();
    }
}
