/*
 * Wraps a social gamer with its status for list views; EnableApply defaults to true when the
 * caller omits it.
 */
using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    public class SocialGamer_UI
    {
        public SocialGamer_UI(SocialGamer gamer, SocialGamerStatus status, bool enableApply = true)
        {
            Gamer = gamer;
            Status = status;
            EnableApply = enableApply;
        }
        public SocialGamer Gamer { get; set; }
        public SocialGamerStatus Status { get; set; }
        public bool EnableApply { get; set; }
    }
}
