using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class FashionUnlockRequire
    {
        public FashionUnlockRequire()
        {
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        public UnlockMode Mode { get; set; }

        /// <summary>
        /// Value is a string whatever the Mode, and this type does not parse it.
        /// </summary>
        [ProtoMember(2)]
        public string Value { get; set; }

        [ProtoMember(3)]
        public List<TagText> TextList { get; set; }
    }
}
