/*
 * Holds adventure-guide quest progress and a history of integer IDs for the IProgressUser
 * contract, reporting ProgressType.AdventureGuide.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Destiny.Game
{
    [ProtoContract]
    public class GamerAdventureGuideData : IProgressUser<QuestProgress>
    {
        /// <summary>
        /// Both lists start non-null, but only ProgressList is a protobuf member, so
        /// ProgressTrackList is not part of the serialized form.
        /// </summary>
        public GamerAdventureGuideData()
        {
            ProgressList = new List<QuestProgress>();
            ProgressTrackList = new List<ProgressTrack>();
        }
         
        [ProtoMember(1)]
        public List<QuestProgress> ProgressList { get; set; }

        [ProtoMember(2)]
        public List<int> HistoryList = new List<int>();

        public ProgressType ProgressType
        {
            get { return ProgressType.AdventureGuide; }
        }

        public List<ProgressTrack> ProgressTrackList { get; set; }
    }
}
