/*
 * Defines a protobuf-serialized reward definition and a per-reward claim record. RewardSource
 * holds configured values, item lists, claim limits and localized texts. It exposes its key
 * through SourceID and builds a cached string code from RewardID and CompareValue. RewardHistory
 * stores only a RewardID and two counters, and it resolves the full definition by looking RewardID
 * up in SourceCache each time Data is read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Destiny.Framework;

namespace Destiny.Game
{
    [ProtoContract]
    public class RewardSource : IReward, ISource, ILanguage
    {
        /// <summary>
        /// Starts every list empty rather than null, so callers can add to a new instance straight
        /// away.
        /// </summary>
        public RewardSource()
        {
            RewardValueList = new List<GameValue>();
            RewardItemRewardList = new List<ItemReward>();
            TextList = new List<TagText>();
        }

        /// <summary>
        /// ProtoMember numbers identify each field in serialized data, so renumbering or reusing
        /// one would break reading data that is already stored.
        /// </summary>
        [SourceField(Title = "版本号")]
        [ProtoMember(1)]
        public int SourceVersion { set; get; }

        [SourceField(Title = "奖励编号")]
        [ProtoMember(2)]
        public int RewardID { set; get; }


        [ProtoMember(3)]
        [SourceField(Title = "奖励名称")]
        public string Name { set; get; }


        [ProtoMember(4)]
        [SourceField(Title = "特征值")]
        public int CompareValue { set; get; }


        [ProtoMember(5)]
        [SourceField(Title = "奖励类型")]
        public RewardType Type { set; get; }


        [ProtoMember(6)]
        [SourceField(Title = "奖励值列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(GameValue))]
        public List<GameValue> RewardValueList { set; get; }


        [SourceField(Title = "奖励物品列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(ItemReward))]
        [ProtoMember(7)]
        public List<ItemReward> RewardItemRewardList { get; set; }


        [SourceField(Title = "每日最大领取数")]
        [ProtoMember(8)]
        public int MaxDailyNumber { set; get; }


        [SourceField(Title = "最大领取总数")]
        [ProtoMember(9)]
        public int MaxTotalNumber { set; get; }


        [SourceField(Title = "最大同时存在数")]
        [ProtoMember(10)]
        public int MaxStackNumber { set; get; }


        [ProtoMember(11)]
        [SourceField(Title = "是否为直接奖励")]
        public bool IsDirectReward { set; get; }


        [SourceField(Title = "允许合并奖励")]
        [ProtoMember(12)]
        public bool EnableCombineReward { set; get; }

        [SourceField(Title = "关联值")]
        [ProtoMember(13)]
        public int RelatedValue { set; get; }

        [SourceField(Title = "SDK标识")]
        [ProtoMember(14)]
        public string SDKTag { get; set; }
        [SourceField(Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
        [ProtoMember(15)]
        public List<TagText> TextList { set; get; }


        /// <summary>
        /// Has no ProtoMember, so it is not part of the serialized contract.
        /// </summary>
        public bool IsTradable { set; get; }

        public List<Item> RewardItemList
        {
            // Rebuilt from RewardItemRewardList on every read, so edits to that list show up on
            // the next read.
            get { return ItemHelper.ToItemList(RewardItemRewardList, 1); }
            set { }
        }


        /// <summary>
        /// Aliases RewardID, so assigning SourceID changes RewardID.
        /// </summary>
        public int SourceID
        {
            set { RewardID = value; }
            get { return RewardID; }
        }

        public string SourceName
        {
            get { return Name; }
        }

        public void Initialize()
        {

        }

        private string _code = null;
        /// <summary>
        /// Computed once and then cached. The first call formats RewardID and CompareValue, so
        /// RewardID 1001 and CompareValue 3 give "1001:3". The result is never empty, so later
        /// changes to either property leave the returned code unchanged.
        /// </summary>
        public string GetCode()
        {
            if (string.IsNullOrEmpty(_code))
            {
                _code = string.Format("{0}:{1}", RewardID, CompareValue);
            }
            return _code;
        }
    }

    [ProtoContract]
    public class RewardHistory
    {

        [ProtoMember(1)]
        public int RewardID { set; get; }

        [ProtoMember(2)]
        public int DailyNumber { set; get; }

        [ProtoMember(3)]
        public int TotalNumber { set; get; }

        /// <summary>
        /// Looks the definition up in SourceCache by RewardID on every read instead of holding its
        /// own copy.
        /// </summary>
        public RewardSource Data
        {
            get
            {
                return SourceCache<RewardSource>.GetSource(RewardID);
            }
        }
    }
}
