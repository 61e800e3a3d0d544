using System;

namespace Destiny.Framework
{
    /// <summary>
    /// 数据库单项类型
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SourceField : Attribute
    {
        //顺序
        public int Order;
        //标题（中文）
        public string Title;
        //注释（中文）
        public string Note;
        //序列化类型
        public SerializeType SerializeType;
        //特殊：指定类型
        public Type Type;
    }
}
