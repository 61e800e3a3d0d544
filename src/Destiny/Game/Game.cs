/*
 * Defines protobuf-serializable game configuration records: pet level stats, preload path sets,
 * objective NPC drama entries, prestige quest progress, raid bosses and recast recipes. The
 * ISourceEntity types also write and read themselves as flat strings, with '$' between fields and
 * '*' after each list entry, so nested entries must not contain those characters. The ISource
 * types map SourceID onto their own ID property and SourceName onto Name. RaidBossSource also
 * resolves its mob data and description on demand instead of storing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ProtoBuf;
using Destiny.Framework;

namespace Destiny.Game
{
	/// <summary>
	/// 宠物每等级属性配置
	/// </summary>
	[ProtoContract]
	public class PetLevelData : ISourceEntity
	{
		public PetLevelData()
		{
			// The list is created here so Serialize can loop over it on a fresh instance without a
			// null check.
			this.AttributeTable = new List<AttributeValue>();
		}

		/// <summary>
		/// ProtoMember numbers identify fields in the binary format, so renumbering breaks reading
		/// data written with the old numbers.
		/// </summary>
		[ProtoMember(1)]
		public int Level { get; set; }
		[ProtoMember(2)]
		public List<AttributeValue> AttributeTable { get; set; }

		public string Serialize()
		{
			var sb = new StringBuilder();
			// For example, Level 5 with entries serializing to "a" and "b" gives "5$a*b*$"; with
			// no entries it gives "5$$".
			sb.Append(this.Level).Append("$");
			foreach (var i in this.AttributeTable)
			{
				sb.Append(i.Serialize()).Append("*");
			}
			sb.Append("$");
			return sb.ToString();
		}

		public void Deserialize(string data)
		{
			// Splitting "5$a*b*$" on '$' gives "5", "a*b*" and a trailing empty part, so the level
			// is at index 0 and the whole entry list is at index 1.
			var parts = data.Split('$');
			this.Level = parts.GetInt(0);
			// Each '*'-separated piece of index 1 is deserialized as one AttributeValue, which
			// replaces the current table.
			this.AttributeTable = parts.Get(1).SplitTrim("*").ToList().DeserializeEntityList<AttributeValue>();
		}
	}

	/// <summary>
	/// 预加载
	/// </summary>
	[ProtoContract]
	public class PreLoadSource : ISource
	{
		public PreLoadSource()
		{
			this.ListPath = new List<PreLoadPath>();
		}

		[SourceField(Title = "版本号")]
		[ProtoMember(1)]
		public int SourceVersion { get; set; }

		[SourceField(Title = "编号")]
		[ProtoMember(2)]
		public int PreLoadID { get; set; }

		[ProtoMember(3), SourceField(Title = "名称")]
		public string Name { get; set; }

		//参数：PreLoadType 类型
		[SourceField(Title = "类型")]
		[ProtoMember(4)]
		public PreLoadType Type { get; set; }

		//参数：List<PreLoadPath> ListPath 路径列表
		[SourceField(Title = "路径列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(PreLoadPath))]
		[ProtoMember(5)]
		public List<PreLoadPath> ListPath { get; set; }

		[ProtoMember(6), SourceField(Title = "是否新号")]
		public bool IsFirst { get; set; }

		#region ISource 成员

		/// <summary>
		/// The setter writes through to PreLoadID, so SourceID and PreLoadID always hold the same
		/// value.
		/// </summary>
		public int SourceID
		{
			get { return PreLoadID; }
			set { PreLoadID = value; }
		}

		public string SourceName
		{
			get { return this.Name; }
		}

		public void Initialize()
		{
		}

		#endregion
	}

	/// <summary>
	/// 目标副本NPC数据配置
	/// </summary>
	[ProtoContract]
	public class ObjectiveDramaConfig : ISourceEntity
	{
		/// <summary>
		/// 介绍顺序
		/// </summary>
		/// <value>The order.</value>
		[ProtoMember(1)]
		public int Order { get; set; }

		/// <summary>
		/// NPC数据配置
		/// </summary>
		/// <value>The drama list.</value>
		[ProtoMember(2)]
		public List<AreaNPCDrama> DramaList { get; set; }

		public string Serialize()
		{
			var sb = new StringBuilder();
			sb.Append(Order).Append("$");
			// No constructor creates DramaList, so it must be assigned before Serialize is called.
			foreach (var i in DramaList)
			{
				sb.Append(i.Serialize()).Append("*");
			}
			sb.Append("$");
			return sb.ToString();
		}

		public void Deserialize(string data)
		{
			// Reads the same "Order$entry*entry*$" layout that Serialize writes, with Order at
			// index 0 and the entries at index 1.
			var parts = data.Split('$');
			Order = parts.GetInt(0);
			DramaList = parts.Get(1).SplitTrim("*").ToList().DeserializeEntityList<AreaNPCDrama>();
		}
	}

	/// <summary>
	/// 声望任务
	/// </summary>
	[ProtoContract]
	public class PrestigeQuest
	{
		[ProtoMember(1)]
		public int ReputationID;
		/// <summary>
		/// The field initializers give a new instance empty lists, not null ones.
		/// </summary>
		[ProtoMember(2)]
		public List<int> QuestList = new List<int>();			//任务
		[ProtoMember(3)]
		public List<int> CanAcceptList = new List<int>(); 		//是否可以接受了
		[ProtoMember(4)]
		public List<bool> QuestFinishList = new List<bool>();	//是否完成了
	}

	[ProtoContract]
	public class RaidBossSource : ISource, ILanguage
	{
		/// <summary>
		/// All five list properties start empty, so a fresh instance never holds null lists.
		/// </summary>
		public RaidBossSource()
		{
			TextList = new List<TagText>();
			RequireList = new List<MaterialItem>();
			RankRewardList = new List<ItemReward>();
			KillRewardList = new List<MaterialItem>();
			BattleRewardItemList = new List<MaterialItem>();
		}

		[ProtoMember(1), SourceField(Title = "版本号")]
		public int SourceVersion { get; set; }
		[ProtoMember(2), SourceField(Title = "boss编号")]
		public int RaidBossID { get; set; }
		[ProtoMember(3), SourceField(Title = "boss名称")]
		public string Name { get; set; }
		[ProtoMember(4), SourceField(Title = "文本列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
		public List<TagText> TextList { get; set; }
		[ProtoMember(5), SourceField(Title = "对应战斗编号")]
		public int BattleID { get; set; }
		[ProtoMember(6), SourceField(Title = "门票列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(MaterialItem))]
		public List<MaterialItem> RequireList { get; set; }
		[ProtoMember(7), SourceField(Title = "Boss类型")]
		public RaidBossType Type { get; set; }
		[ProtoMember(8), SourceField(Title = "排行奖励", SerializeType = SerializeType.ISourceEntityList, Type = typeof(ItemReward))]
		public List<ItemReward> RankRewardList { get; set; }
		[ProtoMember(9), SourceField(Title = "最大血量")]
		public long HP { get; set; }
		[ProtoMember(10), SourceField(Title = "物种编号")]
		public int MobID { get; set; }
		[ProtoMember(11), SourceField(Title = "Boss血条数量")]
		public int BossHPAmount { get; set; }
		[ProtoMember(12), SourceField(Title = "需求等级下限")]
		public int RequireLevelMin { get; set; }
		[ProtoMember(13), SourceField(Title = "需求等级上限")]
		public int RequireLevelMax { get; set; }
		[ProtoMember(14), SourceField(Title = "显示等级")]
		public int Level { get; set; }
		[ProtoMember(15), SourceField(Title = "积分系数")]
		public int ScoreRatio { get; set; }
		[ProtoMember(16), SourceField(Title = "模型缩放")]
		public float ModelScale { get; set; }
		[ProtoMember(17), SourceField(Title = "星级")]
		public int StarLevel { get; set; }
		[ProtoMember(18), SourceField(Title = "击杀奖励", SerializeType = SerializeType.ISourceEntityList, Type = typeof(MaterialItem))]
		public List<MaterialItem> KillRewardList { get; set; }
		[ProtoMember(19), SourceField(Title = "触发概率")]
		public int Chance { get; set; }
		[ProtoMember(20), SourceField(Title = "攻击力")]
		public int Attack { get; set; }
		[ProtoMember(21), SourceField(Title = "参与奖励", SerializeType = SerializeType.ISourceEntityList, Type = typeof(MaterialItem))]
		public List<MaterialItem> BattleRewardItemList { get; set; }
		[ProtoMember(22), SourceField(Title = "需要公会印记")]
		public int RequireActivePoint { get; set; }

		public int SourceID
		{
			// Reading or writing SourceID reads or writes RaidBossID.
			get { return RaidBossID; }
			set { RaidBossID = value; }
		}
		public string SourceName
		{
			get { return Name; }
		}
		public void Initialize() { }

		#region ILanguage 成员

		public string Description
		{
			// The text is stored under the key "D" through LoadText and SaveText, so this class
			// has no backing field for it.
			get { return this.LoadText("D"); }
			set { this.SaveText("D", value); }
		}

		#endregion

		#region 扩展成员

		/// <summary>
		/// 获取怪物数据
		/// </summary>
		public MobSource MobData
		{
			// This looks up the MobSource cache by MobID on every read, so the result follows
			// later changes to MobID or to the cache.
			get { return SourceCache<MobSource>.GetSource(this.MobID); }
		}

		#endregion
	}

	/// <summary>
	/// 重铸配置
	/// </summary>
	[ProtoContract]
	public class RecastSource : ISource
	{
		public RecastSource()
		{
			this.MaterialItemList = new List<MaterialItem>();
		}

		//参数：int SourceVersion 版本号
		[SourceField(Title = "版本号")]
		[ProtoMember(1)]
		public int SourceVersion { get; set; }

		//参数：int RecastID 重铸编号
		[SourceField(Title = "重铸编号")]
		[ProtoMember(2)]
		public int RecastID { get; set; }

		//参数：string Name 重铸名称
		[ProtoMember(3), SourceField(Title = "名称")]
		public string Name { get; set; }

		//参数：int TargetItemID 合成后的道具编号
		[SourceField(Title = "目标道具编号")]
		[ProtoMember(4)]
		public int TargetItemID { get; set; }

		//参数：List<MaterialItem> MaterialItemList 重铸
		[SourceField(Title = "合成消耗", SerializeType = SerializeType.ISourceEntityList, Type = typeof(MaterialItem))]
		[ProtoMember(5)]
		public List<MaterialItem> MaterialItemList { get; set; }

		#region ISource 成员

		public int SourceID
		{
			// The setter writes through to RecastID, so the two properties always hold the same
			// value.
			get { return RecastID; }
			set { RecastID = value; }
		}

		public string SourceName
		{
			get { return this.Name; }
		}

		public void Initialize()
		{
		}

		#endregion
	}
}
