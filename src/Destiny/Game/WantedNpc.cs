/*
 * Protobuf contract placing a wanted NPC by town ID and position tag and recording a HasWin flag.
 */
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class WantedNpc
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WantedID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int TownID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string TownPositionTag;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool HasWin;
        /// <summary>
        /// Position is not a ProtoMember, so it exists only locally and is not carried through
        /// serialization.
        /// </summary>
        public int Position { get; set; }
    }
}
