using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class ShopSource : ISource
    {
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int ShopID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public ShopType Type { get; set; }

        /// <summary>
        /// SourceID is ShopID under its ISource name, so setting either one sets both.
        /// </summary>
        public int SourceID { get { return ShopID; } set { ShopID = value; } }
        public string SourceName { get { return Name; } }
        /// <summary>
        /// Initialize does nothing for this source.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
