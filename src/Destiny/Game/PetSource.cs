using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class PetSource : ISource, ILanguage
    {
        public PetSource()
        {
            // All lists start empty, so a pet saved without level data, attributes or voices reads
            // back with lists.
            TextList = new List<TagText>();
            LevelDataList = new List<PetLevelData>();
            BaseAttributeList = new List<AttributeValue>();
            MobVoiceList = new List<MobVoice>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int PetID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public List<TagText> TextList { get; set; }

        [ProtoMember(5)]
        public List<PetLevelData> LevelDataList { get; set; }

        [ProtoMember(6)]
        public List<AttributeValue> BaseAttributeList { get; set; }

        [ProtoMember(7)]
        public string Icon { get; set; }

        [ProtoMember(8)]
        public int SoundID { get; set; }

        [ProtoMember(9)]
        public List<MobVoice> MobVoiceList { get; set; }

        /// <summary>
        /// Alias of PetID. Setting SourceID renumbers the pet.
        /// </summary>
        public int SourceID { get { return PetID; } set { PetID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
