using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class FashionAppendix
    {
        [ProtoMember(1)]
        public string AppendixName { get; set; }

        /// <summary>
        /// Both fields are strings, and absent ones stay null.
        /// </summary>
        [ProtoMember(2)]
        public string AppendixParam { get; set; }
    }
}
