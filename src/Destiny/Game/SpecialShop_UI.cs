/*
 * Wraps one SpecialShop record for use as a UI list item.
 */
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class SpecialShop_UI
    {
        public SpecialShop ShopData;

        public SpecialShop_UI(SpecialShop argData)
        {
            ShopData = argData;
        }
    }
}
