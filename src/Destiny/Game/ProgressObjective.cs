using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's state of one objective of a progress.
    /// </summary>
    [ProtoContract]
    public class ProgressObjective
    {
        /// <summary>
        /// The count reached so far.
        /// </summary>
        [ProtoMember(1)]
        public int Status;
    }
}
