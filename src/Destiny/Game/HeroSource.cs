using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A hero record. Its role comes from the mob named by MobID, not from a field of its own.
    /// </summary>
    [ProtoContract]
    public class HeroSource : ISource, ILanguage
    {
        public HeroSource()
        {
            // Every list starts empty. Protobuf does not write an empty list, so without this a
            // hero saved that way would read back with null lists.
            TextList = new List<TagText>();
            RoleAbilityList = new List<RoleAbility>();
            TraitList = new List<HeroTrait>();
            FashionList = new List<int>();
            FeatureList = new List<int>();
            StarImageList = new List<HeroStarImage>();
            AttributeTable = new List<AttributeValue>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int HeroID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public int MobID { get; set; }

        [ProtoMember(5)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(6)]
        public Gender Gender { get; set; }

        [ProtoMember(7)]
        public int InitialStarLevel { get; set; }

        [ProtoMember(8)]
        public List<RoleAbility> RoleAbilityList { get; set; }

        [ProtoMember(9)]
        public string WikiPath { get; set; }

        [ProtoMember(10)]
        public List<HeroTrait> TraitList { get; set; }

        [ProtoMember(11)]
        public List<int> FashionList { get; set; }

        [ProtoMember(12)]
        public int AvatarID { get; set; }

        [ProtoMember(13)]
        public int BaseFighting { get; set; }

        [ProtoMember(14)]
        public List<int> FeatureList { get; set; }

        [ProtoMember(15)]
        public bool ShowImg { get; set; }

        [ProtoMember(16)]
        public int RootID { get; set; }

        [ProtoMember(17)]
        public List<HeroStarImage> StarImageList { get; set; }

        [ProtoMember(18)]
        public List<AttributeValue> AttributeTable { get; set; }

        /// <summary>
        /// SourceID and HeroID are one value, so setting SourceID renumbers the hero.
        /// </summary>
        public int SourceID { get { return HeroID; } set { HeroID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }

        /// <summary>
        /// This is not a ProtoMember. It is fetched from the cache on each read, follows MobID at
        /// that moment, and is never serialized.
        /// </summary>
        public MobSource MobData
        {
            get { return SourceCache<MobSource>.GetSource(MobID); }
        }

        /// <summary>
        /// The hero's role, from its mob data; 0 when there is none.
        /// </summary>
        public int BasicRoleID
        {
            get { return MobData == null ? 0 : MobData.BasicRoleID; }
        }
    }
}
