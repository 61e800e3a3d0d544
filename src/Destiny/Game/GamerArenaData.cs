/*
 * Holds the player's arena data. Tags 1 to 7 go through protobuf-net: the daily and total
 * challenge counts, the best score and the longest win streak. The other counters, NextRefreshTime
 * and the opponent, challenge and defence history lists have no ProtoMember and are not serialized
 * by protobuf-net. The __CLIENT__ symbol defined here affects this file only.
 */
#define __CLIENT__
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
    public class GamerArenaData
    {
        [ProtoMember(1)]
        public int ArenaDailyChallengeTimes;
        
        [ProtoMember(2)]
        public int DailyBuyChallengeTimes;
        
        [ProtoMember(3)]
        public int TotalChallengeTimes;
        
        [ProtoMember(4)]
        public int TotalTimes;
        
        [ProtoMember(5)]
        public int TotalWinTimes;
        
        [ProtoMember(6)]
        public int BestScore;
        
        [ProtoMember(7)]
        public int MaxWinStreak;

        public int ArenaTotalWinTimes;

        public int ArenaWeekTimes;
        
        public int ArenaWeekWinTimes;
        
        public int ArenaBestScore;

        public DateTime NextRefreshTime;

        public List<ArenaGamerDisplay> OpponentList = new List<ArenaGamerDisplay>();

        public List<ArenaChallengeHistoryDisplay> ChallengeHistoryList = new List<ArenaChallengeHistoryDisplay>();

        public List<ArenaChallengeHistoryDisplay> DefenceHistoryList = new List<ArenaChallengeHistoryDisplay>();
    }
}
