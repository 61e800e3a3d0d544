using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class SpecialActivitySource : ISource
    {
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int SpecialActivityID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        /// <summary>
        /// SourceID is SpecialActivityID under its ISource name, so setting either one sets both.
        /// </summary>
        public int SourceID { get { return SpecialActivityID; } set { SpecialActivityID = value; } }
        public string SourceName { get { return Name; } }
        /// <summary>
        /// Initialize does nothing for this source.
        /// </summary>
        public void Initialize()
        {
        }
    }
}
