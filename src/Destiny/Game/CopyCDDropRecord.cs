/*
 * Protobuf contract that tracks, for one drop group, how many idle seconds have accumulated toward
 * its cooldown.
 */
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// 一个组掉落的冷却消耗时间计数
    /// </summary>
    [ProtoContract]
    public class CopyCDDropRecord
    {
        /// <summary>
        /// Parameterless constructor that protobuf-net can use to create instances when
        /// deserializing.
        /// </summary>
        public CopyCDDropRecord()
        {
        }

        public CopyCDDropRecord(int dropGroupID)
        {
            DropGroupID = dropGroupID;
        }
        /// <summary>
        /// 掉落的组
        /// </summary>
        [ProtoMember(1)]
        public int DropGroupID { get; set; }
        /// <summary>
        /// 挂机累计的秒数
        /// </summary>
        [ProtoMember(2)]
        public double AFKSeconds { get; set; }
    }
}
