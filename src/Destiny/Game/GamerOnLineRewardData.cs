/*
 * Protobuf history list of integer IDs for online rewards.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace Destiny.Game
{
    [ProtoContract]
    public class GamerOnLineRewardData
    {
        [ProtoMember(1)]
        public List<int> HistoryList = new List<int>(); 
    }
}
