using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero the gamer owns, with the MoJing pieces it wears.
    /// </summary>
    [ProtoContract]
    public class Hero
    {
        /// <summary>
        /// The gamer's own number for this hero; two heroes of one HeroID differ here.
        /// </summary>
        [ProtoMember(1)]
        public int UniqueID;

        [ProtoMember(2)]
        public int HeroID;

        [ProtoMember(3)]
        public int StarLevel;

        [ProtoMember(4)]
        public int AwakenLevel;

        [ProtoMember(5)]
        public int BreakThroughLevel;

        [ProtoMember(6)]
        public List<MoJing> MoJingList = new List<MoJing>();

        /// <summary>
        /// Looked up by HeroID on each access.
        /// </summary>
        public HeroSource Data
        {
            get
            {
                return SourceCache<HeroSource>.GetSource(HeroID);
            }
        }
    }
}
