/*
 * Serializable hero collection data: highest hero ID, hero bag, star gain history, awaken and
 * ability-learn totals, owned fashions, ten-star hero count and master records. The tags jump from
 * 6 to 11. The tag numbers, not the field order, define the wire layout, so any new member needs
 * an unused tag.
 */
using ProtoBuf;
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.Network;
using Destiny.Framework;
using Destiny.Core.Flow;
using Destiny.Packet;
using Destiny.Core.UI;
using Destiny.Collision2d;
using Destiny.Collision;
using Destiny.Xml;
using Destiny.Net;
using Destiny.Config;
using Destiny.Network;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerHeroData
    {
        [ProtoMember(1)]
        public int MaxHeroID;

        [ProtoMember(2)]
        public HeroBagPackage HeroBagPackage = new HeroBagPackage();

        [ProtoMember(3)]
        public List<KeyValueInt> GainHeroStarHistory = new List<KeyValueInt>();

        [ProtoMember(4)]
        public int TotalAwakenTimes;

        [ProtoMember(5)]
        public int TotalLearnRoleAbilityTimes;

        [ProtoMember(6)]
        public List<Fashion> FashionList = new List<Fashion>();

        [ProtoMember(11)]
        public int MaxTenStarHeroNum;

        [ProtoMember(12)]
        public List<HeroMasterRecord> MasterRecordList = new List<HeroMasterRecord>();
    }
}
