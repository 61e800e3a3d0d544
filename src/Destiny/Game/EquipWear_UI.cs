/*
 * Holds a hero and an equipment item together as one UI object.
 */
namespace Destiny.Game
{
    public class EquipWear_UI
    {
        public Hero HeroData { get; set; }
        public Item EquipItem { get; set; }
    }
}
