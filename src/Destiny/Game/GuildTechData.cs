using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The gamer's guild technology levels.
    /// </summary>
    [ProtoContract]
    public class GuildTechData
    {
    }
}
