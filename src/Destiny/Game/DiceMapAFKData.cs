using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An AFK record of the dice map.
    /// GamerDiceMapData keeps the list.
    /// </summary>
    [ProtoContract]
    public class DiceMapAFKData
    {
    }
}
