/*
 * Holds a hero and an item together as one UI object.
 */
namespace Destiny.Game
{
    public class HeroFood_UI
    {
        public Hero HeroData { get; set; }
        public Item ItemData { get; set; }
    }
}
