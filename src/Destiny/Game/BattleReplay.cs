using System;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// A saved battle (BattleRecordDispatch, BattleVerificationDispatch): its ID and the battle.
    /// </summary>
    [ProtoContract]
    public class BattleReplay
    {
        [ProtoMember(1)]
        public Guid BattleReplayID;

        [ProtoMember(2)]
        public BattleInfo BattleInfo = new BattleInfo();
    }
}
