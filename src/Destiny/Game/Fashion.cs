using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A fashion (costume) the gamer owns.
    /// No field is read in src yet; GamerHeroData only keeps the list.
    /// </summary>
    [ProtoContract]
    public class Fashion
    {
    }
}
