/*
 * Serializable sign-in state under tags 1 to 6: daily reward count, last sign time, monthly count,
 * signed day indexes, consecutive days and make-up count. LimitSignIndexList has no tag and is not
 * serialized.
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
    public class GamerSignData
    {
        [ProtoMember(1)]
        public int DailySignRewardTimes;
        
        [ProtoMember(2)]
        public DateTime LastSignTime;
        
        [ProtoMember(3)]
        public int MonthlySignTimes;
        
        [ProtoMember(4)]
        public List<int> SignIndexList = new List<int>();

        [ProtoMember(5)]
        public int TotlaSignTimes;//连续签到天数

        [ProtoMember(6)]
        public int FillSignTimes;//补签次数

        public List<int> LimitSignIndexList = new List<int>();
    }
}
