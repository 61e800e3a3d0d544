using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A trait line with a Score. The member numbers are wire tags and must not change.
    /// </summary>
    [ProtoContract]
    public class HeroTrait
    {
        [ProtoMember(1)]
        public string TraitText { get; set; }

        [ProtoMember(2)]
        public int Score { get; set; }
    }
}
