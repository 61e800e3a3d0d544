using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class DiceMapDropDisplay
    {
        /// <summary>
        /// This is the only field, and it reads as 0 when absent.
        /// </summary>
        [ProtoMember(1)]
        public int MoJingSuitID { get; set; }
    }
}
