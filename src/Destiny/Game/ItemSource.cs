using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class ItemSource : ISource, ILanguage
    {
        /// <summary>
        /// Effect starts as an empty GameEffect and the lists start empty, so none of them is null
        /// after construction or after reading.
        /// </summary>
        public ItemSource()
        {
            TextList = new List<TagText>();
            FromList = new List<Redirection>();
            Effect = new GameEffect();
            MaterialList = new List<MaterialItem>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int ItemID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public string Icon { get; set; }

        [ProtoMember(6)]
        public List<Redirection> FromList { get; set; }

        [ProtoMember(7)]
        public Rarity Rarity { get; set; }

        [ProtoMember(8)]
        public int Price { get; set; }

        [ProtoMember(9)]
        public bool IsConsumable { get; set; }

        [ProtoMember(10)]
        public int RequireLevel { get; set; }

        [ProtoMember(11)]
        public ItemType Type { get; set; }

        [ProtoMember(12)]
        public GameEffect Effect { get; set; }

        [ProtoMember(13)]
        public List<MaterialItem> MaterialList { get; set; }

        [ProtoMember(14)]
        public int HeroID { get; set; }

        [ProtoMember(15)]
        public int PetID { get; set; }

        [ProtoMember(16)]
        public int RelatedValue { get; set; }

        [ProtoMember(17)]
        public int AvatarID { get; set; }

        [ProtoMember(18)]
        public int OrderValue1 { get; set; }

        [ProtoMember(19)]
        public int OrderValue2 { get; set; }

        [ProtoMember(20)]
        public int MoJingID { get; set; }

        [ProtoMember(21)]
        public int AbilityID { get; set; }

        [ProtoMember(22)]
        public int FashionID { get; set; }

        [ProtoMember(23)]
        public GameValueType GameValueType { get; set; }

        [ProtoMember(24)]
        public int CollectionID { get; set; }

        [ProtoMember(25)]
        public int EquipID { get; set; }

        /// <summary>
        /// Tags run up to 26, so a new field must take a higher number. Reusing one would misread
        /// stored items.
        /// </summary>
        [ProtoMember(26)]
        public bool IsLimitLadderRequire { get; set; }

        /// <summary>
        /// This is not a ProtoMember. The text goes through SourceTranslateHelper under the tag
        /// "D", so changing that tag hides text saved under it.
        /// </summary>
        public string Description
        {
            get { return SourceTranslateHelper.LoadText(this, "D"); }
            set { SourceTranslateHelper.SaveText(this, "D", value); }
        }

        /// <summary>
        /// Alias of ItemID. Setting SourceID renumbers the item.
        /// </summary>
        public int SourceID { get { return ItemID; } set { ItemID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }

        /// <summary>
        /// Resolved from the cache by HeroID on each read and never serialized.
        /// </summary>
        public HeroSource HeroData
        {
            get { return SourceCache<HeroSource>.GetSource(HeroID); }
        }
    }
}
