namespace Destiny.Game
{
    /// <summary>
    /// The view of a hero for hero icons and lists: a treasure map hero, or the hero a recipe
    /// makes.
    /// </summary>
    public class Hero_UI
    {
        public int HeroID;

        public int Level;

        public int StarLevel;

        public HeroUIType Type;

        public Hero_UI(TreasureMapHero hero, HeroUIType type)
        {
            HeroID = hero.HeroID;
            Level = hero.Level;
            StarLevel = hero.StarLevel;
            Type = type;
        }

        public Hero_UI(HeroRecipeSource recipe, HeroUIType type)
        {
            HeroID = recipe.TargetHeroID;
            Level = recipe.TargetHeroLevel;
            Type = type;
        }
    }
}
