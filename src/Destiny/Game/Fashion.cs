using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A fashion (costume) the gamer owns.
    /// GamerHeroData keeps the list.
    /// </summary>
    [ProtoContract]
    public class Fashion
    {
    }
}
