/*
 * Display-side description of a gacha activity: time window, draw configs, refresh limit and cost,
 * description text and icon. Order implements IOrder so lists can be sorted.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Framework;

namespace Destiny.Game
{
    [ProtoContract]
    public class GachaActivityDisplay : IOrder
    {
        [ProtoMember(1)]
        public DateTime StartTime;
        [ProtoMember(2)]
        public DateTime EndTime;
        [ProtoMember(3)]
        public List<DrawConfig> DrawConfigList = new List<DrawConfig>();
        [ProtoMember(4)]
        public int LimitRefreshTimes;
        [ProtoMember(5)]
        public MaterialItem RefreshCost = new MaterialItem();

        [ProtoMember(6)]
        public string Description;
        [ProtoMember(8)]
        public int Order { get; set; } //改为接口实现，用于列表排序
        [ProtoMember(7)]
        public string Icon;             //扭蛋的图标

        public bool HasExpired
        {
            get
            {
                // The comparison is strict, so at the exact EndTime instant the activity does not
                // yet count as expired.
                return EndTime < TimeHelper.Now;
            }
        }
    }
}
