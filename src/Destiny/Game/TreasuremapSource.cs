using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    [ProtoContract]
    public class TreasuremapSource : ISource
    {
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int TreasuremapID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        /// <summary>
        /// Not part of ISource; only code that knows this type can read it.
        /// </summary>
        [ProtoMember(4)]
        public int RequireLevel { get; set; }

        /// <summary>
        /// SourceID is TreasuremapID under its ISource name, so setting either one sets both.
        /// </summary>
        public int SourceID { get { return TreasuremapID; } set { TreasuremapID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
