using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A basic-role requirement of a treasure map.
    /// No field is read in src yet; TreasuremapDisplay only keeps the list.
    /// </summary>
    [ProtoContract]
    public class BasicRoleRequirement
    {
    }
}
