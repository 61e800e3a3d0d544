using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// Has no ProtoMember, so an instance writes no fields.
    /// </summary>
    [ProtoContract]
    public class StoneSource
    {
    }
}
