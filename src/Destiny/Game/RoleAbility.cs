using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The ProtoMember numbers are the wire tags, so renumbering one breaks reading data written
    /// before.
    /// </summary>
    [ProtoContract]
    public class RoleAbility
    {
        [ProtoMember(1)]
        public int AbilityID { get; set; }

        [ProtoMember(2)]
        public AbilityLearnType LearnType { get; set; }
    }
}
