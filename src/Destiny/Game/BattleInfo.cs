using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A battle as the server starts it (CopyEnter): its ID and its groups.
    /// </summary>
    [ProtoContract]
    public class BattleInfo
    {
        [ProtoMember(1)]
        public Guid UniqueID;

        [ProtoMember(2)]
        public List<BattleGroupInfo> GroupList = new List<BattleGroupInfo>();
    }
}
