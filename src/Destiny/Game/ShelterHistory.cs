using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A shelter activity record; GamerSpecialActivityData keeps the list.
    /// </summary>
    [ProtoContract]
    public class ShelterHistory
    {
    }
}
