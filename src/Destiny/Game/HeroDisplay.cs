using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero as shown on another gamer's licence or team.
    /// </summary>
    [ProtoContract]
    public class HeroDisplay
    {
    }
}
