using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Destiny.Framework
{
    /// <summary>
    /// 语言包
    /// </summary>
    [ProtoContract]
    public class LanguagePack
    {
        //全局语言
        [ProtoMember(1)]
        public List<TagText> GlobalTextList = new List<TagText>();

        //分角色语言
        [ProtoMember(2)]
        public Dictionary<string, List<Translation>> SourceTranslationTable = new Dictionary<string, List<Translation>>();

        //生成时间
        [ProtoMember(3)]
        public DateTime RenewTime;

        //全局的语言翻译表
        public Dictionary<string, string> GlobalTranslationTable = new Dictionary<string, string>();
    }

    /// <summary>
    /// 语言文件版本数据
    /// </summary>
    [ProtoContract]
    public class LanguageVersionData
    {
        /// <summary>
        /// 语言类型
        /// </summary>
        [ProtoMember(1)]
        public LanguageType Type { get; set; }

        /// <summary>
        /// 语言版本
        /// </summary>
        [ProtoMember(2)]
        public int Version { get; set; }

        /// <summary>
        /// 版本代码
        /// </summary>
        public string Code { get { return $"{(int)Type}&{Version}"; } }
    }
}
