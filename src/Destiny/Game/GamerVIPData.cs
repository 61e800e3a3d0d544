/*
 * Holds VIP state as an IExpUser: level and experience; charged, gained and used RMB; charge
 * count; month cards; buffs; purchase, investment and gift histories; and charge records and
 * orders. The derived properties compare Level with GlobalVar.MaxVIPLevel and apply the HideVIP
 * flag.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerVIPData : IExpUser
    {
        [ProtoMember(1)]
        public int Level { get; set; }

        /// <summary>
        /// Tags are not in declaration order: 8 comes before 3, and 17 appears in the middle of the
        /// class, because the numbers, not the order, fix the wire layout.
        /// </summary>
        [ProtoMember(8)]
        public List<VIPBuyHistory> BuyHistoryList = new List<VIPBuyHistory>();

        [ProtoMember(3)]
        public bool HideVIP;

        [ProtoMember(4)]
        public int ChargedRMB;

        [ProtoMember(5)]
        public int GainRMB;

        [ProtoMember(6)]
        public int UsedRMB;

        [ProtoMember(7)]
        public int ChargeTimes;

        [ProtoMember(2)]
        public long Exp { get; set; }

        [ProtoMember(12)]
        public bool HasBoughtInvestLevel;

        [ProtoMember(17)]
        public int MonthCharge;

        /// <summary>
        /// The CBT dates, CBTActive and CBTPayback carry no ProtoMember tag and stay out of the
        /// protobuf form.
        /// </summary>
        public DateTime CBTActiveRewardDate;

        public DateTime CBTPaybackRewardDate;

        [ProtoMember(9)]
        public List<int> RMBChargeBuyHistory = new List<int>();

        [ProtoMember(10)]
        public List<MonthCardData> CardList = new List<MonthCardData>();

        [ProtoMember(11)]
        public List<VIPBuff> BuffList = new List<VIPBuff>();

        [ProtoMember(13)]
        public List<int> InvestmentHistoryList = new List<int>();

        [ProtoMember(14)]
        public List<int> OnceGiftList = new List<int>();

        public int MaxLevel
        {
            get
            {
                return GlobalVar.MaxVIPLevel;
            }
        }

        /// <summary>
        /// With HideVIP set, the level shows as 0; otherwise the real Level is shown, so Level 5
        /// with HideVIP false shows 5.
        /// </summary>
        public int DisplayVIPLevel
        {
            get
            {
                if (this.HideVIP)
                {
                    return 0;
                }
                return this.Level;
            }
        }

        /// <summary>
        /// Returns false whatever the card list holds.
        /// </summary>
        public bool IsMonthVIP
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// True at or above GlobalVar.MaxVIPLevel: with a maximum of 15, both Level 15 and Level 16
        /// count as max.
        /// </summary>
        public bool IsVIPMax
        {
            get
            {
                return this.Level >= this.MaxLevel;
            }
        }

        [ProtoMember(15)]
        public List<GamerChargeRecord> ChargeRecordList = new List<GamerChargeRecord>();
        [ProtoMember(16)]
        public List<ChargeOrder> ChargeOrderList = new List<ChargeOrder>();
        public bool CBTActive;
        public int CBTPayback;
    }
}
