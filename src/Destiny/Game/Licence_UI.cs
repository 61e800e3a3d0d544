using Destiny.Core;
using Destiny.Core.UI;
using Destiny.Framework;

namespace Destiny.Game
{
    /// <summary>
    /// 许可证UI数据
    /// </summary>
    public class Licence_UI
    {
        /// <summary>
        /// 锁定
        /// </summary>
        public bool Locked;
        /// <summary>
        /// 道具
        /// </summary>
        public ItemSource Item;
    }
}
