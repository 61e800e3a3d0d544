/*
 * Holds PvE progress: chapter and town order, copy history and totals, daily copy history and AFK
 * data. The class is marked ProtoContract, yet none of its members carries a ProtoMember, so
 * protobuf-net writes none of them.
 */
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
    public class GamerPvEData
    {
        public int ChapterOrder;

        public List<CopyHistory> CopyHistoryList = new List<CopyHistory>();
        public int TotalCopyTimes;
        public int DailyCopyTotalTimes;
        public List<DailyCopyHistory> DailyCopyHistoryList = new List<DailyCopyHistory>();
        public CopyAFKData AFKData = new CopyAFKData();
        public int AdventureTownOrder;

        //DailyRenew是服务器逻辑，不能放在References里。
        public void DailyRenew()
        {
        }
    }
}
