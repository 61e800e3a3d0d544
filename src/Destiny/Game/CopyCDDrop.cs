using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class CopyCDDrop
    {
        [ProtoMember(1)]
        public int DropGroupID { get; set; }

        /// <summary>
        /// CD reads as 0 when the data leaves it out.
        /// </summary>
        [ProtoMember(2)]
        public int CD { get; set; }
    }
}
