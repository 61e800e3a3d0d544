/*
 * Protobuf contract for one void-test floor, holding its floor type, buff offers, chest, passed
 * flag and opponent.
 */
using System.Collections.Generic;
using Destiny.Framework;
using Destiny.Message.Game;
using System;
using ProtoBuf;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class VoidTest
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VoidTestFloorType Type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<VoidTestBuffSale> BuffSaleList = new List<VoidTestBuffSale>();
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VoidTestChest Chest;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool HasPassed;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public VoidTestOpponent Opponent = new VoidTestOpponent();

        public VoidTest() { }

        /// <summary>
        /// Sets only the floor type; the other members keep their initial values.
        /// </summary>
        public VoidTest(VoidTestFloorType type)
        {
            Type = type;
        }
    }
}
