using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A dungeon floor: its difficulty, number, battle and whether it holds a shop.
    /// </summary>
    [ProtoContract]
    public class DungeonFloor
    {
        [ProtoMember(1)]
        public DungeonDifficultType Type;

        [ProtoMember(2)]
        public int Floor;

        /// <summary>
        /// 0 means the floor has no battle left.
        /// </summary>
        [ProtoMember(3)]
        public int BattleID;

        [ProtoMember(4)]
        public bool HasShop;
    }
}
