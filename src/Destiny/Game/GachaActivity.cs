/*
 * Serializable definition of a timed gacha activity keyed by UniqueID. It holds the result slots,
 * the draw configurations, a refresh limit and the material cost of a refresh. It carries data
 * only, and its list and cost members are created by field initializers, so they are non-null
 * after construction.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.Network;
using Destiny.Framework;
using Destiny.Core.Flow;
using Destiny.Packet;
using Destiny.Core.UI;
using Destiny.Collision2d;
using Destiny.Collision;
using Destiny.Xml;
using Destiny.Net;
using Destiny.Config;
using Destiny.Network;

namespace Destiny.Game
{
    [ProtoContract]
    public class GachaActivity
    {
        [ProtoMember(1)]
        public Guid UniqueID;
        [ProtoMember(2)]
        public DateTime StartTime;
        [ProtoMember(3)]
        public DateTime EndTime;
        [ProtoMember(4)]
        public List<Gacha> GachaList = new List<Gacha>();
        [ProtoMember(5)]
        public List<DrawConfig> DrawConfigList = new List<DrawConfig>();
        [ProtoMember(6)]
        public int LimitRefreshTimes;
        [ProtoMember(7)]
        public MaterialItem RefreshCost = new MaterialItem();
    }
}
