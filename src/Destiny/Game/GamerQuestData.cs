/*
 * Exposes long-term quest data through IProgressUser<QuestProgress>. ProgressList holds the open
 * quests (tag 1) and QuestHistory the IDs of completed quests (tag 2). ProgressTrackList holds
 * main-quest tracking and is not serialized. ProgressType always reports Quest.
 */
using System.Collections.Generic;
using Destiny.Game;
using Destiny.Core;
using Destiny.Core.Flow;
using Destiny.Core.Network;
using Destiny.Core.UI;
using Destiny.Framework;
using Destiny.Packet;
using ProtoBuf;
using Destiny.Collision2d;
using Destiny.Collision;
using Destiny.Xml;
using Destiny.Net;
using Destiny.Config;
using Destiny.Network;

// ReSharper disable CheckNamespace
namespace Destiny.Game
// ReSharper restore CheckNamespace
{
    /// <summary>
    /// 长期活动相关数据
    /// </summary>
    [ProtoContract]
    public class GamerQuestData : IProgressUser<QuestProgress>
    {
        /// <summary>
        /// Both list properties are auto-properties without initializers, so this constructor is
        /// what makes them non-null; protobuf-net runs it by default when creating instances.
        /// </summary>
        public GamerQuestData()
        {
            ProgressList = new List<QuestProgress>();
            ProgressTrackList = new List<ProgressTrack>();
        }

        /// <summary>
        /// 未完成的长期任务
        /// </summary>
        [ProtoMember(1)]
        public List<QuestProgress> ProgressList { get; set; }

        /// <summary>
        /// 已经完成的长期任务
        /// </summary>
        [ProtoMember(2)]
        public List<int> QuestHistory = new List<int>();

        #region IProgressUser<QuestProgress> 成员
        public ProgressType ProgressType
        {
            get { return ProgressType.Quest; }
        }

        /// <summary>
        /// 主线任务追踪信息
        /// </summary>
        public List<ProgressTrack> ProgressTrackList { get; set; }
        #endregion
    }
}
