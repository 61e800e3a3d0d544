using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An item reward given with a chance, as config tables list random rewards.
    /// </summary>
    [ProtoContract]
    public class ItemRewardWithChance : IRandom
    {
        [ProtoMember(1)]
        public int ItemID { get; set; }

        [ProtoMember(2)]
        public int Chance { get; set; }
    }
}
