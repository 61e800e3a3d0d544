using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's record of one daily copy line, keyed by the source's RootID.
    /// </summary>
    [ProtoContract]
    public class DailyCopyHistory
    {
        [ProtoMember(1)]
        public int CopyRootID;

        [ProtoMember(2)]
        public int CompleteLevel;

        [ProtoMember(3)]
        public int DailyCopyTimes;

        [ProtoMember(4)]
        public int DailyCopyBuyTimes;
    }
}
