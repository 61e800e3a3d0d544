using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class AbilitySource : ISource, ILanguage
    {
        /// <summary>
        /// Lists start empty, not null, so code can add to them or loop over them even when the
        /// data held none of their entries.
        /// </summary>
        public AbilitySource()
        {
            TextList = new List<TagText>();
            EffectList = new List<BattleEffect>();
            AbstractList = new List<int>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int AbilityID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public List<BattleEffect> EffectList { get; set; }

        [ProtoMember(6)]
        public int RootID { get; set; }

        [ProtoMember(7)]
        public string Icon { get; set; }

        [ProtoMember(8)]
        public AbilityType Type { get; set; }

        [ProtoMember(9)]
        public Rarity Rarity { get; set; }

        [ProtoMember(10)]
        public AbilityLearnType LearnType { get; set; }

        [ProtoMember(11)]
        public AbilityMoveType MoveType { get; set; }

        [ProtoMember(12)]
        public List<int> AbstractList { get; set; }

        [ProtoMember(13)]
        public int FightingCalculateTableID { get; set; }

        /// <summary>
        /// Alias of AbilityID with no ProtoMember of its own, so setting SourceID changes
        /// AbilityID.
        /// </summary>
        public int SourceID { get { return AbilityID; } set { AbilityID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }

        /// <summary>
        /// Not a wire field. It is read and written through SourceTranslateHelper under the key
        /// "D".
        /// </summary>
        public string Description
        {
            get { return SourceTranslateHelper.LoadText(this, "D"); }
            set { SourceTranslateHelper.SaveText(this, "D", value); }
        }
    }
}
