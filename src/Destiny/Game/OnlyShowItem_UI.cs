/*
 * Display-only panel data: a title, two description lines and the IDs of the items to show.
 */
using System.Collections.Generic;
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class OnlyShowItem_UI
    {
        public string Title;
        public string Description1;
        public string Description2;

        public List<int> ItemIDList = new List<int>();
    }
}
