/*
 * Protobuf record of the gamer's treasure maps and the number of queue slots bought;
 * MapDisplayList is not serialized.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Destiny.Game
{
    [ProtoContract]
    public class GamerTreasureMapData
    {
        public List<TreasuremapDisplay> MapDisplayList = new List<TreasuremapDisplay>();
        public GamerTreasureMapData()
        {
            MapList = new List<Treasuremap>();
        }

        [ProtoMember(1)]
        public List<Treasuremap> MapList { get; set; }
        [ProtoMember(2)]
        public int BuyQueueNumber { get; set; }
        /// <summary>
        /// Adds the bought slots to GlobalVar.TreasuremapInitNumber: with 2 bought and an initial
        /// 3, the total is 5.
        /// </summary>
        public int TotalQueueNumber { get { return BuyQueueNumber + GlobalVar.TreasuremapInitNumber; } }
    }
}
