using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// One recorded step of a battle, handed to a battle command (ICommand.SetData).
    /// </summary>
    [ProtoContract]
    public class BattleRecord
    {
    }
}
