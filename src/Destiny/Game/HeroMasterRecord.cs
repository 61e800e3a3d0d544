using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero master record.
    /// GamerHeroData keeps the list.
    /// </summary>
    [ProtoContract]
    public class HeroMasterRecord
    {
    }
}
