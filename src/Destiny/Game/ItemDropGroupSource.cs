/*
 * Holds one drop-group configuration record (an ID, a name and a list of ItemDrop entries) that
 * protobuf can serialize. It is exposed through ISource, where SourceID maps onto ItemDropGroupID
 * and SourceName maps onto Name.
 */
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game {
    [ProtoContract]
    public class ItemDropGroupSource : ISource {
        public ItemDropGroupSource() {
            // The list starts empty, so a newly built group with no drops still has a non-null
            // DropList.
            DropList = new List<ItemDrop>();
        }

        [SourceField( Title = "版本号" )]
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        /// <summary>
        /// 掉落组编号
        /// </summary>
        [ProtoMember(2)]
        [SourceField( Title = "掉落组编号" )]
        public int ItemDropGroupID { get; set; }

        /// <summary>
        /// 组名称
        /// </summary>
        [SourceField( Title = "组名称" )]
        [ProtoMember(3)]
        public string Name { get; set; }

        /// <summary>
        /// 掉落列表
        /// </summary>
        [ProtoMember(4)]
        [SourceField( Title = "掉落列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof( ItemDrop ) )]
        public List<ItemDrop> DropList { get; set; }

        /// <summary>
        /// SourceID is a second name for ItemDropGroupID, so setting either one changes both.
        /// </summary>
        public int SourceID {
            get { return ItemDropGroupID; }
            set { ItemDropGroupID = value; }
        }

        public string SourceName {
            get { return Name; }
        }

        public void Initialize() {
        }
    }
}
