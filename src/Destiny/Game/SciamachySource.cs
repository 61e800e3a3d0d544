/*
 * Defines a protobuf-serialized Sciamachy configuration entry holding a battle ID, a mode and
 * localized text. SourceID forwards reads and writes to SciamachyID. Description has no field of
 * its own and is read and written through SourceTranslateHelper.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Destiny.Framework;

namespace Destiny.Game
{
    [ProtoContract]
    public class SciamachySource : ISource, ILanguage
    {
        public SciamachySource()
        {
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        [SourceField(Title = "版本号")]
        public int SourceVersion { set; get; }

        [ProtoMember(2)]
        [SourceField(Title = "模拟战编号")]
        public int SciamachyID { set; get; }

        [ProtoMember(3)]
        [SourceField(Title = "名称")]
        public string Name { set; get; }


        [ProtoMember(4)]
        [SourceField(Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
        public List<TagText> TextList { set; get; }

        [SourceField(Title = "战斗编号")]
        [ProtoMember(5)]
        public int BattleID { set; get; }

        [SourceField(Title = "模拟战模式")]
        [ProtoMember(6)]
        public SciamachyMode Mode { set; get; }

        public int SourceID
        {
            set { SciamachyID = value; }
            get { return SciamachyID; }
        }

        public string SourceName
        {
            get { return Name; }
        }

        public void Initialize()
        {

        }

        /// <summary>
        /// Has no backing field or ProtoMember. The text is loaded and saved through
        /// SourceTranslateHelper under the tag "D", so where it is kept is up to that helper.
        /// </summary>
        public string Description
        {
            get { return SourceTranslateHelper.LoadText(this, "D"); }
            set { SourceTranslateHelper.SaveText(this, "D", value); }
        }
    }
}
