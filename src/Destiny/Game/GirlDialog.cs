using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class GirlDialog
    {
        [ProtoMember(1)]
        public DialogTriggerType Type { get; set; }

        [ProtoMember(2)]
        public string Dialog { get; set; }

        /// <summary>
        /// A string here, unlike the int SoundID in BattleMap.
        /// </summary>
        [ProtoMember(3)]
        public string SoundID { get; set; }

        [ProtoMember(4)]
        public string Param { get; set; }
    }
}
