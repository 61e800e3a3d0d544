/*
 * Describes one owned piece of equipment. Only EquipID and Number go through protobuf-net. IsNew,
 * IsSelect and TargetHero are client-side state outside the contract. Name, Position and MaxStar
 * come from the EquipSource config row found by EquipID, and fall back to "", Unknown and 1 when
 * that lookup gives null. The __CLIENT__ symbol defined here applies to this file only, as C#
 * preprocessor symbols are file-scoped.
 */
#define __CLIENT__
using ProtoBuf;
using Destiny.Core;
using Destiny.Core.Network;
using Destiny.Framework;
using Destiny.Core.Flow;
using Destiny.Packet;
using Destiny.Core.UI;
using Destiny.Collision2d;
using Destiny.Collision;
using Destiny.Xml;
using Destiny.Net;
using Destiny.Config;
using Destiny.Network;


namespace Destiny.Game
{
    [ProtoContract]
    public class Equip
    {
        /// <summary>
        /// Parameterless constructor that protobuf-net uses to create instances when deserializing.
        /// </summary>
        public Equip() { }
        public Equip(int equipID, int number)
        {
            EquipID = equipID;
            Number = number;
        }

        /// <summary>
        /// Tag numbers fix the wire format, so changing them breaks compatibility with already
        /// serialized data.
        /// </summary>
        [ProtoMember(1)]
        public int EquipID { get; set; }
        [ProtoMember(2)]
        public int Number { get; set; }

        /// <summary>
        /// 是否显示为新获得
        /// </summary>
        public bool IsNew { get; set; }

        public bool IsEnchant
        {
            get { return false; }
        }

        public bool IsRefineMax
        {
            get { return false; }
        }

        public bool IsSelect { get; set; }

        /// <summary>
        /// 当前装备还装备在哪个英雄身上，如果不是装备状态也没有被选中，则为Null
        /// </summary>
        public Hero TargetHero { get; set; }

        /// <summary>
        /// 当前装备的部位
        /// </summary>
        public EquipBasicPosition Position
        {
            get
            {
                // Data is a fresh SourceCache lookup on each access, so this and the following
                // properties run the query twice per read.
                if (Data == null) return EquipBasicPosition.Unknown;
                return Data.EquipBasicPosition;
            }
        }

        /// <summary>
        /// 配置表数据
        /// </summary>
        public EquipSource Data
        {
            get
            {
                return SourceCache<EquipSource>.GetSource(EquipID);
            }
        }

        /// <summary>
        /// 装备名字
        /// </summary>
        public string Name
        {
            get
            {
                if (Data == null) return "";
                return Data.Name;
            }
        }

        /// <summary>
        /// 装备强化星级
        /// </summary>
        public int MaxStar
        {
            get
            {
                if (Data == null) return 1;
                return Data.MaxStar;
            }
        }
    }
}
