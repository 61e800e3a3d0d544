using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// SoundID is a string here, unlike the int SoundID of ParticleSource and PetSource.
    /// </summary>
    [ProtoContract]
    public class MobSound
    {
        [ProtoMember(1)]
        public SoundTriggerType Type { get; set; }

        [ProtoMember(2)]
        public int ToMobID { get; set; }

        [ProtoMember(3)]
        public string SoundID { get; set; }

        [ProtoMember(4)]
        public string Param { get; set; }
    }
}
