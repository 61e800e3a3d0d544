using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One draw option of a gacha activity.
    /// No field is read in src yet; the gacha classes only keep the list.
    /// </summary>
    [ProtoContract]
    public class DrawConfig
    {
    }
}
