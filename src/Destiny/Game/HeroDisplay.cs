using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero as shown on another gamer's licence or team.
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class HeroDisplay
    {
    }
}
