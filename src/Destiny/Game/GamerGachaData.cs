/*
 * Protobuf record of the gamer's gacha entries, a Guid and the daily refresh count, which
 * DailyRenew zeroes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerGachaData
    {
        [ProtoMember(2)]
        public List<Gacha> GachaList = new List<Gacha>();

        [ProtoMember(3)]
        public int DailyRefreshTimes;

        [ProtoMember(1)]
        public Guid UniqueID;

        public void DailyRenew()
        {
            this.DailyRefreshTimes = 0;
        }

        /// <summary>
        /// Counts entries whose HasRewarded is false; an empty list gives 0.
        /// </summary>
        public int RemainGacha
        {
            get
            {
                return GachaList.Count(t => !t.HasRewarded);
            }
        }
    }
}
