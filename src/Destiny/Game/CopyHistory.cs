using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's record of one copy (stage); CopyHelper keeps one per CopyID.
    /// </summary>
    [ProtoContract]
    public class CopyHistory
    {
        [ProtoMember(1)]
        public int CopyID;

        /// <summary>
        /// True once the copy's boss is beaten; the next copy and chapter unlock on it.
        /// </summary>
        [ProtoMember(2)]
        public bool IsBossKilled;
    }
}
