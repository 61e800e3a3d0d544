/*
 * Holds dice map state: map history, the current map, energy and its restore time, the daily
 * transport count and AFK entries; GamerDiceMapHistory stores a root ID with its completed level.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Destiny.Game
{
    [ProtoContract]
    public class GamerDiceMapData
    {
        public List<GamerDiceMapHistory> HistoryList = new List<GamerDiceMapHistory>();
        public DiceMapDisplay CurrentMap;
        public DateTime NextRestoreTime;
        public int Energy;
        public int DailyTransportTimes;
        public List<DiceMapAFKData> AFKList = new List<DiceMapAFKData>();
        /// <summary>
        /// Drops the current map and zeroes the transport count, while energy, history and AFK
        /// entries carry over.
        /// </summary>
        public void DailyRenew()
        {
            CurrentMap = null;
            DailyTransportTimes = 0;
        }
    }

    [ProtoContract]
    public class GamerDiceMapHistory
    {
        [ProtoMember(1)]
        public int RootID;
        [ProtoMember(2)]
        public int CompleteLevel;
    }
}
