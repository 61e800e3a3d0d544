/*
 * Protobuf contract for a hero's wiki level and number. WikiID has no ProtoMember and stays local.
 * HeroData resolves the hero's HeroSource from SourceCache on each read.
 */
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
    [global::ProtoBuf.ProtoContract]
    public class Wiki
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int HeroID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WikiLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int WikiNumber;

        public int WikiID;

        public HeroSource HeroData { get { return SourceCache<HeroSource>.GetSource(HeroID); } }


    }
}
