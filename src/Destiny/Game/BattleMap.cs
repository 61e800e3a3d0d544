using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class BattleMap
    {
        [ProtoMember(1)]
        public string MapPath { get; set; }

        [ProtoMember(2)]
        public int Group { get; set; }

        /// <summary>
        /// SoundID is an int here but a string in GirlDialog.
        /// </summary>
        [ProtoMember(3)]
        public int SoundID { get; set; }
    }
}
