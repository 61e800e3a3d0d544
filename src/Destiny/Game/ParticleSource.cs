using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// There is no constructor, so Name and Path stay null until set or read.
    /// </summary>
    [ProtoContract]
    public class ParticleSource : ISource
    {
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int ParticleID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string Path { get; set; }

        [ProtoMember(5)]
        public ParticlePositionType PositionType { get; set; }

        [ProtoMember(6)]
        public int SoundID { get; set; }

        /// <summary>
        /// Alias of ParticleID, and writes go straight through.
        /// </summary>
        public int SourceID { get { return ParticleID; } set { ParticleID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
