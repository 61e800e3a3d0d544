/*
 * Holds a timed activity that adds extra AFK drop groups. The constructor parses a string table
 * from the activity definition. HasExtraDrop decides at read time whether the local gamer
 * qualifies, based on the gamer's level and the current time.
 */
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
    /// <summary>
    /// 额外挂机加成活动
    /// </summary>
    [ProtoContract]
    public class ExtraAFKDropActivity
    {
        [ProtoMember(1)]
        public Guid UniqueID; //监索活动编号 
        [ProtoMember(3)]
        public System.DateTime StartTime;
        [ProtoMember(4)]
        public System.DateTime EndTime;
        [ProtoMember(5)]
        public int RequireLevel;

        [ProtoMember(2)]
        public List<CopyCDDrop> ExtraAFKDropConfig = new List<CopyCDDrop>(); //额外挂机加成配置

        public ExtraAFKDropActivity()
        { }

        /// <summary>
        /// Entry 0 of varTable is the required level, and each later entry has the form
        /// "dropGroupID#cd". For example ["30", "1001#300", "1002#0"] gives RequireLevel 30 and
        /// drops (1001, 300) and (1002, 600), because a CD of zero or less is replaced by 600.
        /// </summary>
        public ExtraAFKDropActivity(Guid specialActivityID, List<string> varTable, DateTime startTime, DateTime endTime)
        {
            UniqueID = specialActivityID; //活动唯一编号 
            StartTime = startTime;
            EndTime = endTime;
            RequireLevel = varTable.GetInt(0);
            int count = varTable.Count;
            // The loop starts at 1 to skip the level entry. ExtraAFKDropConfig already exists from
            // its field initializer, so parsed drops are appended to it.
            for (int i = 1; i < count; i++)
            {
                var parts = varTable.Get(i).SplitTrim("#");
                int dropGroupID = parts.GetInt(0);
                int cd = parts.GetInt(1);
                CopyCDDrop drop = new CopyCDDrop()
                {
                    DropGroupID = dropGroupID,
                    CD = cd <= 0 ? 600 : cd //默认玩家10分钟
                };
                ExtraAFKDropConfig.Add(drop);
            }
        }

        /// <summary>
        /// 是否有额外挂机掉落加成活动
        /// </summary>
        public bool HasExtraDrop
        {
            get
            {
                // All three conditions must hold: UniqueID differs from Guid.Empty, the gamer's
                // level is at least RequireLevel, and EndTime is strictly after TimeHelper.Now.
                return !(UniqueID == Guid.Empty) && LocalCache.Gamer.Level >= RequireLevel && EndTime > TimeHelper.Now;
            }
        }
    }
}
