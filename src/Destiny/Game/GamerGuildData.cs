/*
 * Protobuf record of guild membership, exit and donation times, the kick flag and guild tech data;
 * NextJoinRequestTime is not serialized.
 */
using System;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GamerGuildData
    {
        [ProtoMember(5)]
        public GuildTechData TechnologyData = new GuildTechData();

        [ProtoMember(1)]
        public Guid GuildID;

        [ProtoMember(2)]
        public DateTime ExitsTime;

        [ProtoMember(3)]
        public DateTime DonateDate;

        [ProtoMember(4)]
        public bool IsExitKick;

        public DateTime NextJoinRequestTime;

        /// <summary>
        /// GuildID defaults to Guid.Empty, which this property reads as having no guild.
        /// </summary>
        public bool HasGuild
        {
            get
            {
                return this.GuildID != Guid.Empty;
            }
        }
    }
}
