using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero of the dungeon team, in short form.
    /// No field is read in src yet; DungeonDisplay only keeps the list.
    /// </summary>
    [ProtoContract]
    public class DungeonHeroSimple
    {
    }
}
