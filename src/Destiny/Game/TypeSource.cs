/*
 * Defines protobuf-serializable game configuration records for ability tag types, adventure
 * guides, basic roles, calculation tables, chapters, collections and copy monsters, plus a
 * per-player record of adventure guide progress. Each ISource record exposes SourceID as a
 * read/write alias of its own numeric ID property and SourceName as a read-only alias of Name, and
 * its Initialize does nothing. SourceField attributes give each member a display title and, for
 * lists, the element type with the ISourceEntityList serialize type. Records that also implement
 * ILanguage carry a TextList, and their text properties read or write through
 * SourceTranslateHelper under short keys. AdventureGuideHistory looks up its guide record through
 * SourceCache using GuideID.
 */
using System;
using System.Collections.Generic;
using Destiny.Framework;
using ProtoBuf;

namespace Destiny.Game
{
    /// <summary>
    /// The ProtoMember numbers are the protobuf wire tags, so changing or reusing one on an
    /// existing member stops data already serialized with the old tag from reading back into the
    /// right property.
    /// </summary>
    [ProtoContract]
    public class AbilityTagTypeSource : ISource, ILanguage
    {
        /// <summary>
        /// The constructor sets TextList to an empty list, so a new instance never holds a null
        /// TextList.
        /// </summary>
        public AbilityTagTypeSource()
        {
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        [SourceField(Title = "版本号")]
        public int SourceVersion { get; set; }

        [SourceField(Title = "技能标识编号")]
		[ProtoMember(2)] public int AbilityTagTypeID { get; set; }

        [ProtoMember(3)]
        [SourceField(Title = "技能标识名称")]
        public string Name { get; set; }

        [SourceField(Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
		[ProtoMember(4)] public List<TagText> TextList { get; set; }

		#region ISource members

        /// <summary>
        /// SourceID has no storage of its own and no ProtoMember, so setting SourceID to 5 also
        /// sets AbilityTagTypeID to 5, and only AbilityTagTypeID is serialized.
        /// </summary>
        public int SourceID { get { return AbilityTagTypeID; } set { AbilityTagTypeID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }

        #endregion
		
        /// <summary>
        /// Description has no ProtoMember or SourceField, so it is not serialized as a member of
        /// this class; both the getter and the setter go through SourceTranslateHelper under the
        /// key "D".
        /// </summary>
        public string Description 
		{ 
			get { return SourceTranslateHelper.LoadText(this, "D"); }
			set { SourceTranslateHelper.SaveText(this, "D", value); }
		}
		
		
    }

    [ProtoContract]
    public class AdventureGuideSource : ISource, ILanguage
    {
        /// <summary>
        /// The constructor sets all three lists to empty lists, so a new guide can be filled in
        /// without null checks.
        /// </summary>
        public AdventureGuideSource()
        {
            ConfigList = new List<AdventureGuideQuestConfig>();
            RewardList = new List<MaterialItem>();
            TextList = new List<TagText>();
        }

        [SourceField(Title = "版本号")]
		[ProtoMember(1)] public int SourceVersion { get; set; }

        [ProtoMember(2)]
        [SourceField(Title = "冒险者指引编号")]
        public int AdventureGuideID { get; set; }

        [ProtoMember(3)]
        [SourceField(Title = "冒险者指引名称")]
        public string Name { get; set; }

        [ProtoMember(4)]
        [SourceField(Title = "任务配置", SerializeType = SerializeType.ISourceEntityList, Type = typeof(AdventureGuideQuestConfig))]
        public List<AdventureGuideQuestConfig> ConfigList { get; set; }

        [SourceField(Title = "奖励列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(MaterialItem))]
		[ProtoMember(5)] public List<MaterialItem> RewardList { get; set; }

        [SourceField(Title = "顺序")]
		[ProtoMember(6)] public int Order { get; set; }

        [ProtoMember(7)]
        [SourceField(Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
        public List<TagText> TextList { get; set; }

		#region ISource members

        public int SourceID { get { return AdventureGuideID; } set { AdventureGuideID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }

        #endregion
    }

    /// <summary>
    /// AdventureGuideHistory uses public fields instead of properties; protobuf-net serializes
    /// fields marked with ProtoMember the same way it serializes properties.
    /// </summary>
    [ProtoContract]
    public class AdventureGuideHistory
    {
        [ProtoMember(1)]
        public int GuideID;
        [ProtoMember(2)]
        public List<int> CompleteQuestList = new List<int>();
        [ProtoMember(3)]
        public bool HasRewarded;

        /// <summary>
        /// Data is not cached here, so each read calls SourceCache.GetSource with the current
        /// GuideID, and changing GuideID changes what Data returns.
        /// </summary>
        public AdventureGuideSource Data { get { return SourceCache<AdventureGuideSource>.GetSource(GuideID); } }
    }

    [ProtoContract]
    public class BasicRoleSource : ISource , ILanguage
    {
        /// <summary>
        /// Only TextList is given a list here, so AwakenRecipeList and HighStarRecipeList stay null
        /// until they are assigned or filled during deserialization.
        /// </summary>
        public BasicRoleSource()
        {
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        [SourceField(Title = "版本号")]
        public int SourceVersion { get; set; }
        [ProtoMember(2)]
        [SourceField(Title = "基础职业编号")]
        public int BasicRoleID { get; set; }
        [ProtoMember(3)]
        [SourceField(Title = "职业名称")]
        public string Name { get; set; }
        [ProtoMember(4)]
        [SourceField(Title = "图标")]
        public string Icon { get; set; }
        [SourceField(Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
		[ProtoMember(5)] public List<TagText> TextList { get; set; }
        [SourceField(Title = "对应角色")]
		[ProtoMember(6)] public BasicRoleType RoleType { get; set; }

        [SourceField(Title = "觉醒配方表", SerializeType = SerializeType.ISourceEntityList, Type= typeof(HeroRecipeConfig))]
        [ProtoMember(7)] public List<HeroRecipeConfig> AwakenRecipeList { get; set; }
        [SourceField(Title = "高阶升星配方表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(HeroRecipeConfig))]
        [ProtoMember(8)] public List<HeroRecipeConfig> HighStarRecipeList { get; set; }
        #region ISource members

        public int SourceID { get { return BasicRoleID; } set { BasicRoleID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }

        #endregion

        /// <summary>
        /// Description uses the key "D" and Brief uses the key "B"; each property is told apart
        /// only by its key, so giving both the same key would make them read and write the same
        /// text.
        /// </summary>
        public string Description 
		{ 	
			get 
			{
				return SourceTranslateHelper.LoadText(this, "D");
			}
			set 
			{
				SourceTranslateHelper.SaveText(this, "D", value);
			}
			
		}
		
        public string Brief 
		{ 
			get 
			{
				return SourceTranslateHelper.LoadText(this, "B");
			}
			set 
			{ 
				SourceTranslateHelper.SaveText(this, "B", value);
			}
		}
    }





    [ProtoContract]
    public class CalculationSource : ISource
    {
        /// <summary>
        /// KeyValueList starts empty, so a new calculation table has no entries rather than a null
        /// list.
        /// </summary>
        public CalculationSource()
        {
            KeyValueList = new List<KeyValueInt>();
        }

        [SourceField(Title = "版本号")]
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [SourceField(Title = "简单配置表编号")]
        [ProtoMember(2)]
        public int CalculationID { get; set; }

        [SourceField(Title = "简单配置表名称")]
        [ProtoMember(3)]
        public string Name { get; set; }

        [SourceField(Title = "计算项", SerializeType = SerializeType.ISourceEntityList, Type = typeof(KeyValueInt))]
        [ProtoMember(4)]
        public List<KeyValueInt> KeyValueList { get; set; }

        /// <summary>
        /// SourceID reads and writes CalculationID directly, so the two always hold the same value.
        /// </summary>
        public int SourceID
        {
            get
            {
                return CalculationID;
            }
            set
            {
                CalculationID = value;
            }
        }

        public string SourceName
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// Initialize is part of the ISource contract and does nothing for this type.
        /// </summary>
        public void Initialize()
        {

        }
    }

    [ProtoContract]
    public class ChapterSource : ISource,ILanguage
    {
        /// <summary>
        /// The constructor sets CopyList and TextList to empty lists, so a new chapter starts with
        /// no copies and no texts.
        /// </summary>
        public ChapterSource()
        {
            CopyList = new List<CopyData>();
            TextList = new List<TagText>();
        }

        [ProtoMember(1)]
        [SourceField(Title = "版本号")]
        public int SourceVersion { get; set; }

        [ProtoMember(2)]
        [SourceField(Title = "篇章编号")]
        public int ChapterID { get; set; }

        [ProtoMember(3)]
        [SourceField(Title = "篇章名称")]
        public string Name { get; set; }

        [ProtoMember(4)]
        [SourceField(Title = "图标")]
        public string Icon { get; set; }

        [SourceField(Title = "副本列表" ,SerializeType = SerializeType.ISourceEntityList, Type = typeof(CopyData))]
		[ProtoMember(5)] public List<CopyData> CopyList { get; set; }

        [ProtoMember(6)]
        [SourceField(Title = "难度")]
        public int Difficult { get; set; }

        /// <summary>
        /// RootID is stored only as an int; nothing in this class reads it or links it to another
        /// record.
        /// </summary>
        [ProtoMember(7)]
        [SourceField(Title = "根ID")]
        public int RootID { get; set; }

        [ProtoMember(8)]
        [SourceField(Title = "音乐")]
        public int MusicID { get; set; }

        [ProtoMember(9)]
        [SourceField(Title = "文字列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
        public List<TagText> TextList { get; set; }

        [ProtoMember(10)]
        [SourceField(Title = "顺序")]
        public int Order { get; set; }

        /// <summary>
        /// As in the other records, SourceID is an alias for ChapterID and SourceName is a
        /// read-only alias for Name.
        /// </summary>
        public int SourceID { get { return ChapterID; } set { ChapterID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }
    }

    [ProtoContract]
    public class CollectionSource : ISource, ILanguage
    {
        /// <summary>
        /// Only TextList is given a list, because it is the only list member of this class.
        /// </summary>
        public CollectionSource()
        {
            TextList = new List<TagText>();
        }

        [SourceField(Title = "版本号")]
        [ProtoMember(1)]
        public int SourceVersion { get; set; }

        [SourceField(Title = "收藏品编号")]
		[ProtoMember(2)] public int CollectionID { get; set; }

        [SourceField(Title = "收藏品名称")]
		[ProtoMember(3)] public string Name { get; set; }

        [ProtoMember(4)]
        [SourceField(Title = "图标")]
        public string Icon { get; set; }


        /// <summary>
        /// This list carries the same ISourceEntityList and TagText settings as the TextList
        /// members of the other classes, although its title differs.
        /// </summary>
        [SourceField(Title = "语言列表",SerializeType = SerializeType.ISourceEntityList, Type = typeof(TagText))]
		[ProtoMember(5)] public List<TagText> TextList { get; set; }

        [SourceField(Title = "稀有度")]
        [ProtoMember(6)]
        public Rarity Rarity { get; set; }
         
        public int SourceID { get { return CollectionID; } set { CollectionID = value; } }
        public string SourceName { get { return Name; } }
        public void Initialize()
        {
        }



		
        /// <summary>
        /// Description, LockText and TextTitle have getters only, and they read through
        /// SourceTranslateHelper under the keys "D", "LT" and "TT"; this class gives no way to
        /// write them through these properties.
        /// </summary>
        public string Description 
		{ 
			get { return Framework.SourceTranslateHelper.LoadText(this, "D"); }

		}
		
		//锁定描述
        public string LockText 
		{ 
			get { return Framework.SourceTranslateHelper.LoadText(this, "LT"); }

		}
		
		//文章 标题
        public string TextTitle 
		{ 
			get { return Framework.SourceTranslateHelper.LoadText(this, "TT"); }

		}
		
    }



    [ProtoContract]
    public class CopyMonsterSource : ISource
	{
        /// <summary>
        /// MonsterModelList starts empty, so a new record has no monster models instead of a null
        /// list.
        /// </summary>
        public CopyMonsterSource()
        {
            MonsterModelList = new List<MonsterModelData>();
        }

        [ProtoMember(1)]
        [SourceField(Title = "版本号")]
        public int SourceVersion { get; set; }
        [ProtoMember(2)]
        [SourceField(Title = "副本怪物编号")]
        public int CopyMonsterID { get; set; }
        [ProtoMember(3)]
        [SourceField(Title = "名称")]
		public string Name { get; set; }
		/// <summary>
		/// MinLevel and MaxLevel are kept as two separate ints, each with its own tag.
		/// </summary>
		[ProtoMember(4)]
		[SourceField(Title = "最小等级")]
		public int MinLevel { get; set; }
		[ProtoMember(5)]
		[SourceField(Title = "最大等级")]
		public int MaxLevel { get; set; }
		[ProtoMember(6)]
        [SourceField(Title = "怪物模型列表", SerializeType = SerializeType.ISourceEntityList, Type = typeof(MonsterModelData))]
        public List<MonsterModelData> MonsterModelList { get; set; }
		
		#region ISource members
        
        public int SourceID { get { return CopyMonsterID; } set { CopyMonsterID = value; } }
        public string SourceName { get { return Name; } }
		public void Initialize()
		{
		}
		
		#endregion
    }


}
