/*
 * Defines a protobuf-serialized sound configuration entry. It holds a general list of sound
 * settings and a separate list of per-battle-map music settings, and the constructor starts both
 * empty. SourceID forwards reads and writes to SoundConfigID, and SourceName returns Name.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Destiny.Framework;

namespace Destiny.Game
{
    [ProtoContract]
    public class SoundConfigSource : ISource
    {
        public SoundConfigSource()
        {
            ConfigList = new List<SoundConfig>();
            BattleMapConfigList = new List<BattleMapSoundConfig>();
        }

        [SourceField(Title = "版本号")]
        [ProtoMember(1)]
        public int SourceVersion { set; get; }

        [SourceField(Title = "声音配置编号")]
        [ProtoMember(2)]
        public int SoundConfigID { set; get; }

        [SourceField(Title = "名称")]
        [ProtoMember(3)]
        public string Name { set; get; }

        /// <summary>
        /// Field numbers 4 and 5 tie these lists to their positions in stored data. Renumbering
        /// either one would stop older data from filling that list.
        /// </summary>
        [ProtoMember(4)]
        [SourceField(Title = "声音路径", SerializeType = SerializeType.ISourceEntityList, Type = typeof(SoundConfig))]
        public List<SoundConfig> ConfigList { set; get; }


        [SourceField(Title = "地图音乐配置路径", SerializeType = SerializeType.ISourceEntityList, Type = typeof(BattleMapSoundConfig))]
        [ProtoMember(5)]
        public List<BattleMapSoundConfig> BattleMapConfigList { set; get; }


        public int SourceID
        {
            set { SoundConfigID = value; }
            get { return SoundConfigID; }
        }

        public string SourceName
        {
            get { return Name; }
        }

        public void Initialize()
        {

        }
    }
}
