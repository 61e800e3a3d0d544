/*
 * Holds limited-time ladder lists keyed by string, one dictionary per ladder kind: level,
 * fighting, hero collect, item collect and first town completion.
 */
using System.Collections.Generic;

namespace Destiny.Game
{
    public class GamerLimitLadderData
    {
        /// <summary>
        /// Each dictionary starts empty, and every entry maps a key string to its own ladder list.
        /// </summary>
        public Dictionary<string, List<LevelLadder>> LevelLadder = new Dictionary<string, List<LevelLadder>>();
        public Dictionary<string, List<FightingLadder>> FightingLadder = new Dictionary<string, List<FightingLadder>>();

        public Dictionary<string, List<HeroCollectLadder>> HeroCollectLadder = new Dictionary<string, List<HeroCollectLadder>>();

        public Dictionary<string, List<ItemCollectLadder>> ItemCollectLadder = new Dictionary<string, List<ItemCollectLadder>>();

        public Dictionary<string, List<FirstCompleteTownLadder>> FirstCompleteTownLadder = new Dictionary<string, List<FirstCompleteTownLadder>>();
    }
}
