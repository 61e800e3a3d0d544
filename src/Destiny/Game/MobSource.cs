using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A mob record. HeroSource reads BasicRoleID from here through its MobID.
    /// </summary>
    [ProtoContract]
    public class MobSource : ISource, ILanguage
    {
        public MobSource()
        {
            // All lists start empty, so a mob saved without abilities, sounds or voices reads back
            // with lists.
            TextList = new List<TagText>();
            AbilityList = new List<MobAbility>();
            MobSoundList = new List<MobSound>();
            MobVoiceList = new List<MobVoice>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int MobID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Icon { get; set; }

        [ProtoMember(5)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(6)]
        public List<MobAbility> AbilityList { get; set; }

        [ProtoMember(7)]
        public int MobModelID { get; set; }

        [ProtoMember(8)]
        public List<MobSound> MobSoundList { get; set; }

        [ProtoMember(9)]
        public List<MobVoice> MobVoiceList { get; set; }

        /// <summary>
        /// HeroSource.BasicRoleID reads this value. Changing its meaning changes every hero that
        /// points at this mob.
        /// </summary>
        [ProtoMember(10)]
        public int BasicRoleID { get; set; }

        [ProtoMember(11)]
        public int CampID { get; set; }

        /// <summary>
        /// Alias of MobID. Renumbering a mob breaks heroes whose MobID still holds the old number.
        /// </summary>
        public int SourceID { get { return MobID; } set { MobID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
