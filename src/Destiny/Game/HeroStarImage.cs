using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The image to show for a given Star value. Tags 1 and 2 are fixed wire numbers.
    /// </summary>
    [ProtoContract]
    public class HeroStarImage
    {
        [ProtoMember(1)]
        public int Star { get; set; }

        [ProtoMember(2)]
        public string Image { get; set; }
    }
}
