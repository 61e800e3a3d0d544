/*
 * Protobuf contract pairing an activity ID with per-group drop cooldown records for idle rewards.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// 活动掉落数据
    /// </summary>
    [ProtoContract]
    public class CopyActivityDropData
    {
        [ProtoMember(1)]
        public Guid ActivityID;
        /// <summary>
        /// 一个集合组掉落的记录
        /// </summary>
        [ProtoMember(2)]
        public List<CopyCDDropRecord> DropRecordList = new List<CopyCDDropRecord>();

        /// <summary>
        /// Has no ProtoMember attribute, so it is not serialized and stays default after
        /// deserialization.
        /// </summary>
        public DateTime LastCheckDate;
    }
}
