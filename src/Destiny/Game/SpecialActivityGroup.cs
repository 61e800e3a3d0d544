using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A reward group of a special activity; RewardID 0 means the group has no reward.
    /// </summary>
    [ProtoContract]
    public class SpecialActivityGroup
    {
        [ProtoMember(1)]
        public int Group;

        [ProtoMember(2)]
        public int RewardID;
    }
}
