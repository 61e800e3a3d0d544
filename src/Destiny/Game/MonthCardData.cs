/*
 * Protobuf month card record holding the card level and its start and end times.
 */
using System;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class MonthCardData
    {
        [ProtoMember(1)]
        public int CardLevel;

        [ProtoMember(2)]
        public DateTime StartTime;

        [ProtoMember(3)]
        public DateTime EndTime;

        /// <summary>
        /// Expired only once EndTime is strictly before TimeHelper.Now; at exactly EndTime the card
        /// still counts as active.
        /// </summary>
        public bool HasExpired
        {
            get
            {
                return this.EndTime < TimeHelper.Now;
            }
        }
    }
}
