using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One draw option of a gacha activity.
    /// The gacha classes keep the list.
    /// </summary>
    [ProtoContract]
    public class DrawConfig
    {
    }
}
