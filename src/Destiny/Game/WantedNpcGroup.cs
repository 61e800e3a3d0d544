/*
 * Protobuf contract grouping wanted NPCs under one Rarity with a RefreshDate; the NPC list starts
 * empty on construction, and all three members are marked required.
 */
using Destiny.Framework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class WantedNpcGroup
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Rarity Rarity;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WantedNpc> NpcList = new List<WantedNpc>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DateTime RefreshDate;
    }
}
