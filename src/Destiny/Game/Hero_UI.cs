namespace Destiny.Game
{
    /// <summary>
    /// The view of a hero for hero icons and lists, built from a treasure map hero.
    /// </summary>
    public class Hero_UI
    {
        private TreasureMapHero _hero;

        private HeroUIType _type;

        public Hero_UI(TreasureMapHero hero, HeroUIType type)
        {
            _hero = hero;
            _type = type;
        }
    }
}
