/*
 * Protobuf record of a VIP level, its reward type and whether it was bought.
 */
using System;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class VIPBuyHistory
    {
        [ProtoMember(1)]
        public int VIPLevel;

        [ProtoMember(2)]
        public bool HasBought;

        [ProtoMember(3)]
        public VIPRewardType Type;
    }
}
