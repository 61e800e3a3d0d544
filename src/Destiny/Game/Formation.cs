/*
 * Serializable team setup: formation type and ID, pet and stone IDs, and one hero ID per slot.
 * HasHeros asks HeroList.Has for any entry other than 0, so a list holding only zeros, or no
 * entries, reports no heroes.
 */
using System;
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
    public class Formation
    {
        [ProtoMember(1)]
        public FormationType Type;
        [ProtoMember(3)]
        public int PetID;
        [ProtoMember(4)]
        public int FormationID;
        [ProtoMember(5)]
        public int StoneID; 
        [ProtoMember(2)]
        public List<int> HeroList = new List<int>();
        public bool HasHeros { get { return HeroList.Has(t => t != 0); } }
    }
}
