/*
 * Holds language entries. TagText pairs a tag with its text and has both a caret-separated text
 * form and a JSON form, while Translation groups a source's TagText entries under its SourceID and
 * Name. LanguagePack keeps lists of these translations keyed by string and a global TagText list.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Text;

namespace Destiny.Framework
{
    /// <summary>
    /// 简单键值对
    /// </summary>
    [ProtoContract]
    public class TagText : ISourceEntity, IJSON
    {
        //语言标签
        [ProtoMember(1)]
        public string Tag { get; set; }

        //对应值
        [ProtoMember(2)]
        public string Text { get; set; }

        /// <summary>
        /// 序列化
        /// </summary>
        /// <returns></returns>
        public string Serialize()
        {
            // Example: Tag "hello" and Text "Hi" give "hello^Hi"; Deserialize reads the tag from
            // the first part and the text from the second.
            StringBuilder sb = new StringBuilder();
            sb.Append(Tag).Append("^");
            sb.Append(Text);
            return sb.ToString();
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public void Deserialize(string data)
        {
            var paras = data.SplitTrim("^");
            Tag = LinqHelper.GetString(paras, 0, "");
            Text = LinqHelper.GetString(paras, 1, "");
        }

        public object ToJSON()
        {
            return new TagTextJSON<string, string>(Tag, Text);
        }
    }

    /// <summary>
    /// 语言资源
    /// </summary>
    [ProtoContract]
    public class Translation : ILanguage
    {
        public Translation()
        {
            // Starts with an empty entry list so entries can be added without a null check.
            TextList = new List<TagText>();
        }

        //角色ID
        [ProtoMember(1)]
        public int SourceID { get; set; }

        //角色名称
        [ProtoMember(2)]
        public string Name { get; set; }

        //语言词条列表
        [ProtoMember(3)]
        public List<TagText> TextList { get; set; }
    }
}
