using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero master record.
    /// No field is read in src yet; GamerHeroData only keeps the list.
    /// </summary>
    [ProtoContract]
    public class HeroMasterRecord
    {
    }
}
