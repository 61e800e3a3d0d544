using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Both values are long, so totals beyond the int range still fit.
    /// </summary>
    [ProtoContract]
    public class LevelExp
    {
        [ProtoMember(1)]
        public int Level { get; set; }

        [ProtoMember(2)]
        public long CurrentLevelValue { get; set; }

        [ProtoMember(3)]
        public long TotalValue { get; set; }
    }
}
