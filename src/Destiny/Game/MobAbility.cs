using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One entry of MobSource.AbilityList. Tags 1 to 4 are fixed on the wire.
    /// </summary>
    [ProtoContract]
    public class MobAbility
    {
        [ProtoMember(1)]
        public int AbilityID { get; set; }

        [ProtoMember(2)]
        public AnimateType Type { get; set; }

        [ProtoMember(3)]
        public int CD { get; set; }

        [ProtoMember(4)]
        public bool NeedEnergy { get; set; }
    }
}
