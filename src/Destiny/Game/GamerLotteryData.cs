/*
 * Wraps lottery draw data. Only DrawDataList is serialized; HasData is a client-side flag outside
 * the protobuf contract.
 */
using ProtoBuf;
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.Flow;
using Destiny.Core.Network;
using Destiny.Core.UI;
using Destiny.Framework;
using Destiny.Packet;
using Destiny.Collision2d;
using Destiny.Collision;
using Destiny.Xml;
using Destiny.Net;
using Destiny.Config;
using Destiny.Network;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerLotteryData
    {
        public bool HasData;

        [ProtoMember(1)]
        public List<LotteryDrawData> DrawDataList = new List<LotteryDrawData>();
    }
}
