using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A MoJing piece: its config (MoJingID), rarity, level and rolled attributes.
    /// </summary>
    [ProtoContract]
    public class MoJing
    {
        /// <summary>
        /// The gamer's own number for this piece.
        /// </summary>
        [ProtoMember(1)]
        public int UniqueID;

        [ProtoMember(2)]
        public int MoJingID;

        [ProtoMember(3)]
        public Rarity Rarity;

        [ProtoMember(4)]
        public int Level;

        [ProtoMember(5)]
        public int Exp;

        [ProtoMember(6)]
        public DateTime GainTime;

        [ProtoMember(7)]
        public List<AttributeValue> FixedAttributeList = new List<AttributeValue>();

        [ProtoMember(8)]
        public List<AttributeValue> RandomAttributeList = new List<AttributeValue>();

        /// <summary>
        /// Looked up by MoJingID on each access.
        /// </summary>
        public MoJingSource Data
        {
            get
            {
                return SourceCache<MoJingSource>.GetSource(MoJingID);
            }
        }
    }
}
