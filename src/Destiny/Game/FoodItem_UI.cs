/*
 * Holds a food item's ID, count, ratio and base experience for the UI.
 */
namespace Destiny.Game
{
    public class FoodItem_UI
    {
        public int ItemID { get; set; }
        public int Number { get; set; }
        public int Ratio { get; set; }
        public int BaseExp { get; set; }
        /// <summary>
        /// Builds a new Item from ItemID and Number on each read.
        /// </summary>
        public Item Item { get { return new Item(ItemID, Number); } }
    }
}
