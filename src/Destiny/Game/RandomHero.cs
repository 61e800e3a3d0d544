/*
 * Pairs a hero ID with a Chance weight for IRandom. Data fetches the matching HeroSource from
 * SourceCache by that ID on every read.
 */
using Destiny.Framework;

namespace Destiny.Game
{
    public class RandomHero:IRandom
    {

        public RandomHero()
        {

        }
        public RandomHero(int heroID,int chance)
        {
            HeroID = heroID;
            Chance = chance;
        }

        public int HeroID { get; set; }

        public int Chance { get; set; }

        public HeroSource Data
        {
            get { return SourceCache<HeroSource>.GetSource(HeroID); }
        }
    }
}
