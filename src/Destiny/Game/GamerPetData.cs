/*
 * Serializable pet state: the pet itself and the owned stones. NextChangeTime has no ProtoMember,
 * so protobuf-net leaves it out.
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
    public class GamerPetData
    {
        [ProtoMember(1)]
        public Pet Pet = new Pet();

        [ProtoMember(2)]
        public List<Stone> StoneList = new List<Stone>();

        public DateTime NextChangeTime;
    }
}
