/*
 * Pairs a MoJing with the hero wearing it. UniqueID is 0 when no MoJing is set. IsEquiped is true
 * exactly when a hero is attached.
 */
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class MoJing_UI
    {
        public MoJing moJing;
        public Hero hero;

        public MoJing_UI(MoJing mojing, Hero hero)
        {
            this.moJing = mojing;
            this.hero = hero;
        }

        public int UniqueID
        {
            get
            {
                if (moJing == null)
                    return 0;
                return moJing.UniqueID;
            }
        }

        public bool IsEquiped
        {
            get
            {
                return hero != null;
            }
        }
    }
}
