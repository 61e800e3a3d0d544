using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A shelter activity record.
    /// No field is read in src yet; GamerSpecialActivityData only keeps the list.
    /// </summary>
    [ProtoContract]
    public class ShelterHistory
    {
    }
}
