/*
 * Protobuf contracts for adjustments keyed by WantedID. They hold a list of per-level integer HP
 * and attack ratios plus double HP and attack factors. WantedModify owns the level list, which
 * starts empty on construction.
 */
using Destiny.Framework;
using ProtoBuf;
using System.Collections.Generic;
using UnityEngine;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class WantedModify
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WantedID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WantedLevelModify> LevelDataList = new List<WantedLevelModify>();
        /// <summary>
        /// The two factors are optional on the wire and stored as fixed-size doubles; when absent
        /// they keep their default of 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double HPFactor;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public double AttackFactor;
    }

    /// <summary>
    /// Holds one level's HP and attack ratios as integers, unlike the double factors on
    /// WantedModify.
    /// </summary>
    [global::ProtoBuf.ProtoContract]
    public class WantedLevelModify
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HPRatio;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int AttackRatio;
    }
}
