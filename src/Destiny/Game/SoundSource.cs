using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// 声音: one playable sound, the cue of a CRI cue sheet that SoundManager plays for it.
    /// </summary>
    [ProtoContract]
    public class SoundSource : ISource
    {
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        public int SoundID { get; set; }

        [ProtoMember(3)]
        public string Name { get; set; }

        [ProtoMember(4)]
        public string CueSheet { get; set; }

        [ProtoMember(5)]
        public string CueName { get; set; }

        public int SourceID { get { return SoundID; } set { SoundID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }
}
