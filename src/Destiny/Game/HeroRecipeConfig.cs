using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Pairs a recipe ID with a Tag. The member numbers are wire tags and must stay fixed.
    /// </summary>
    [ProtoContract]
    public class HeroRecipeConfig
    {
        [ProtoMember(1)]
        public int HeroRecipeID { get; set; }

        [ProtoMember(2)]
        public int Tag { get; set; }
    }
}
