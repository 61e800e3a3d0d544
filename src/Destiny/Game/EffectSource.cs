using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// This type is not ILanguage, so it has no TextList and keeps only the name and method
    /// strings.
    /// </summary>
    [ProtoContract]
    public class EffectSource : ISource
    {
        public EffectSource()
        {
            MethodValues = new List<string>();
        }

        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int EffectID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string MethodName { get; set; }

        [ProtoMember(5)]
        public List<string> MethodValues { get; set; }

        /// <summary>
        /// Alias of EffectID and not serialized itself.
        /// </summary>
        public int SourceID { get { return EffectID; } set { EffectID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
