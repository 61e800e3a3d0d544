/*
 * Groups a gamer's ID, slogan, social profile and hero displays for one view.
 */
using System.Collections.Generic;

namespace Destiny.Game
{
    public class GamerLicenceDisplay
    {
        public string GamerID;
        public string Slogan;
        public SocialGamer SocialGamer;
        public List<HeroDisplay> ListHeroDisplay;
    }
}
