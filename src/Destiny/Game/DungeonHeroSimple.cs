using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero of the dungeon team, in short form.
    /// DungeonDisplay keeps the list.
    /// </summary>
    [ProtoContract]
    public class DungeonHeroSimple
    {
    }
}
