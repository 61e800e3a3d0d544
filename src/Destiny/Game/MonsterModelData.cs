using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A model ID with a float Size. Tags 1 and 2 are fixed.
    /// </summary>
    [ProtoContract]
    public class MonsterModelData
    {
        [ProtoMember(1)]
        public int ModelID { get; set; }

        [ProtoMember(2)]
        public float Size { get; set; }
    }
}
