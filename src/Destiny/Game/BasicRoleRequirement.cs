using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A basic-role requirement of a treasure map.
    /// TreasuremapDisplay keeps the list.
    /// </summary>
    [ProtoContract]
    public class BasicRoleRequirement
    {
    }
}
