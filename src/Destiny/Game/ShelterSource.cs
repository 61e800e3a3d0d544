/*
 * Defines a protobuf-serialized shelter configuration entry as three lists: hero requirements,
 * items given as exchange targets and items consumed by the exchange. SourceID forwards reads and
 * writes to ShelterID, so generic source handling can use the key, and SourceName returns Name.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Destiny.Framework;

namespace Destiny.Game
{
    [ProtoContract]
    public class ShelterSource : ISource
    {
        /// <summary>
        /// Creates all three lists empty, so a new entry does not start with null lists.
        /// </summary>
        public ShelterSource()
        {
            HeroRequireList = new List<HeroRequireConfig>();
            RewardItemList = new List<ItemReward>();
            RequireList = new List<MaterialItem>();
        }

        [ProtoMember(1)]
        [SourceField(Title = "版本号")]
        public int SourceVersion { set; get; }

        [SourceField(Title = "庇护所编号")]
        [ProtoMember(2)]
        public int ShelterID { set; get; }

        [ProtoMember(3)]
        [SourceField(Title = "名称")]
        public string Name { set; get; }


        [SourceField(Title = "英雄需求列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(HeroRequireConfig))]
        [ProtoMember(4)]
        public List<HeroRequireConfig> HeroRequireList { get; set; }

        /// <summary>
        /// Here RewardItemList is a stored list of ItemReward written as field 5. In RewardSource,
        /// the same name is a derived List&lt;Item&gt; that is not serialized.
        /// </summary>
        [SourceField(Title = "兑换目标列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(ItemReward))]
        [ProtoMember(5)]
        public List<ItemReward> RewardItemList { get; set; }


        [SourceField(Title = "消耗道具列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(MaterialItem))]
        [ProtoMember(6)]
        public List<MaterialItem> RequireList { get; set; }


        public int SourceID
        {
            set { ShelterID = value; }
            get { return ShelterID; }
        }

        public string SourceName
        {
            get { return Name; }
        }

        public void Initialize()
        {

        }
    }
}
