using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A path with a description. The member numbers are wire tags.
    /// </summary>
    [ProtoContract]
    public class PreLoadPath
    {
        [ProtoMember(1)]
        public string Path { get; set; }

        [ProtoMember(2)]
        public string Desc { get; set; }
    }
}
