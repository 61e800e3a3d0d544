/*
 * Holds one online-time reward configuration: the time required, a display order, a name, text
 * entries and a list of reward configs, serialized with protobuf-net under fixed member numbers.
 * The ISource members map OnlineRewardID and Name onto the generic SourceID and SourceName that
 * the source framework reads.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class OnlineRewardSource : ISource, ILanguage
    {
        /// <summary>
        /// Both lists start empty, so callers and protobuf-net, which adds repeated fields to an
        /// existing list, never meet a null list.
        /// </summary>
        public OnlineRewardSource ()
        {
            RewardList = new List<ChanceValueRewardConfig>();
            TextList = new List<TagText>();
        }

        [SourceField(Title = "版本号")]
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [SourceField(Title = "铁匠铺ID")]
        [ProtoMember(2)]
        public int OnlineRewardID { get; set; }

        [SourceField(Title = "铁匠铺名称")]
        [ProtoMember(3)]
        public string Name { get; set; }

        [SourceField(Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [SourceField(Title = "奖品配置", SerializeType = SerializeType.ISourceEntityList, Type = typeof(ChanceValueRewardConfig))]
        [ProtoMember(5)]
        public List<ChanceValueRewardConfig> RewardList { get; set; }

        [SourceField(Title = "在线时间")]
        [ProtoMember(6)]
        public int OnlineTime { get; set; }

        [SourceField(Title = "顺序")]
        [ProtoMember(7)]
        public int Order { get; set; }


        #region ISource member

        /// <summary>
        /// SourceID is an alias for OnlineRewardID: setting either one changes the other.
        /// </summary>
        public int SourceID {
            get {
                return OnlineRewardID;
            }
            set {
                OnlineRewardID = value;
            }
        }

        public string SourceName {
            get {
                return Name;
            }
        }

        public void Initialize ()
        {
           
        }
        #endregion
    }
}
