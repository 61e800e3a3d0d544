/*
 * Holds a stone, its source, fragment count, display flags, position and pet for the UI.
 */
using Destiny.Framework;

namespace Destiny.Game
{
    public class Stone_UI
    {
        public StoneSource StoneSource;
        public Stone Stone;
        public int FragmentNum;
        public bool IsSameRarity;
        public int Position;
        public bool HideBar;
        public Pet Pet;
        /// <summary>
        /// Only a positive Position counts as in use, so 0 or a negative value reads false.
        /// </summary>
        public bool IsUsing { get { return Position > 0; } }
    }
}
