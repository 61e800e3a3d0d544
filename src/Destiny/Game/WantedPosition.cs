/*
 * Plain holder of a town ID, a position tag and a RequireCompleteOrHasQuestID value, with no
 * protobuf attributes.
 */
using Destiny.Framework;
using UnityEngine;

namespace Destiny.Game
{
    public class WantedPosition
    {
        public int TownID;
        public string PositionTag;
        public int RequireCompleteOrHasQuestID;
    }
}
