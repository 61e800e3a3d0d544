using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Member numbers identify fields on the wire, so keep them when renaming.
    /// </summary>
    [ProtoContract]
    public class CopyData
    {
        [ProtoMember(1)]
        public int CopyID { get; set; }

        [ProtoMember(2)]
        public int Order { get; set; }
    }
}
