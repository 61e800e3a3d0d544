using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One entry of HeroRecipeSource.HeroRequireList. Tags 1 to 5 are fixed on the wire.
    /// </summary>
    [ProtoContract]
    public class HeroRequireConfig
    {
        [ProtoMember(1)]
        public HeroRequireConfigType Type { get; set; }

        [ProtoMember(2)]
        public int ID { get; set; }

        [ProtoMember(3)]
        public int StarLevel { get; set; }

        [ProtoMember(4)]
        public int Number { get; set; }

        [ProtoMember(5)]
        public bool IsSelfHero { get; set; }
    }
}
