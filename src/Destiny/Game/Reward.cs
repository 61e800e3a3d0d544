using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A reward waiting for the gamer; BagPackageHelper.CanGainReward checks its items against the
    /// bags.
    /// </summary>
    [ProtoContract]
    public class Reward
    {
        [ProtoMember(1)]
        public List<Item> RewardItemList = new List<Item>();

        [ProtoMember(2)]
        public int RewardID;
    }
}
