/*
 * Records a suit ID and a piece count, serialized under tags 1 and 2. Data resolves the
 * EquipSuitSource config row for EquipSuitID on every read.
 */
using ProtoBuf;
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
    public class EquipSuit
    {
        [ProtoMember(1)]
        public int EquipSuitID;
        [ProtoMember(2)]
        public int EquipNumber;

        public EquipSuit()
        {
        }

        public EquipSuitSource Data
        {
            get
            {
                return SourceCache<EquipSuitSource>.GetSource(EquipSuitID);
            }
        }
    }
}
