using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// An AFK record of the dice map.
    /// No field is read in src yet; GamerDiceMapData only keeps the list.
    /// </summary>
    [ProtoContract]
    public class DiceMapAFKData
    {
    }
}
