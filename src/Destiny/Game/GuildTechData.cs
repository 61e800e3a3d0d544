using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's guild technology levels.
    /// No field is read in src yet.
    /// </summary>
    [ProtoContract]
    public class GuildTechData
    {
    }
}
