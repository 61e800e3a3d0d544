/*
 * Turns attribute entries, each a flat Value plus a PercentageValue, into final stat numbers,
 * display rows and text for hero and equipment screens. Its static getters load calculation tables
 * from SourceCache on first use and keep them in static fields. List extensions merge attributes
 * by type or by position, and the Calculate family applies the percentage on top of the flat part.
 * Rank-tagged tables are filtered by rank into plain lists, then scaled and combined with a level
 * or stack multiplier. Label builders pair each base entry with its extra and max counterparts for
 * UI rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Destiny.Framework;
using Destiny.Window;
using UnityEngine;

namespace Destiny.Game
{
	public static class AttributeHelper
	{
		/// <summary>
		/// Each table field below stays null until its getter first runs and is then reused; if
		/// SourceCache returns null, the next call tries the lookup again.
		/// </summary>
		private static CalculationSource _starAttributeConfigSource;

		private static CalculationSource _breakThroughAttributeConfigSource;

		private static CalculationSource _heroHPStarRatioConfigSource;

		private static CalculationSource _heroDefStarRatioConfigSource;

		private static CalculationSource _heroAtkStarRatioConfigSource;

		private static CalculationSource _heroStarRatioConfigSource;

		private static CalculationSource _heroBaseRatioConfigSource;

		private static CalculationSource _equipStarRatioConfigSource;

		private static CalculationSource _equipPowerUpRatioConfigSource;

		private static CalculationSource _heroAbilityLevelConfigSource;

		public static CalculationSource GetStarAttributeConfigSource()
		{
			if (_starAttributeConfigSource == null)
			{
				_starAttributeConfigSource = SourceCache<CalculationSource>.GetSource(45);
			}
			return _starAttributeConfigSource;
		}

		public static CalculationSource GetBreakThroughAttributeConfigSource()
		{
			if (_breakThroughAttributeConfigSource == null)
			{
				_breakThroughAttributeConfigSource = SourceCache<CalculationSource>.GetSource(44);
			}
			return _breakThroughAttributeConfigSource;
		}

		public static CalculationSource GetHPStarRatioConfigSource()
		{
			if (_heroHPStarRatioConfigSource == null)
			{
				_heroHPStarRatioConfigSource = SourceCache<CalculationSource>.GetSource(41);
			}
			return _heroHPStarRatioConfigSource;
		}

		public static CalculationSource GetDefStarRatioConfigSource()
		{
			if (_heroDefStarRatioConfigSource == null)
			{
				_heroDefStarRatioConfigSource = SourceCache<CalculationSource>.GetSource(43);
			}
			return _heroDefStarRatioConfigSource;
		}

		public static CalculationSource GetAtkStarRatioConfigSource()
		{
			if (_heroAtkStarRatioConfigSource == null)
			{
				_heroAtkStarRatioConfigSource = SourceCache<CalculationSource>.GetSource(42);
			}
			return _heroAtkStarRatioConfigSource;
		}

		public static CalculationSource GetStarRatioConfigSource()
		{
			if (_heroStarRatioConfigSource == null)
			{
				_heroStarRatioConfigSource = SourceCache<CalculationSource>.GetSource(6);
			}
			return _heroStarRatioConfigSource;
		}

		private static CalculationSource GetBaseRatioConfigSource()
		{
			if (_heroBaseRatioConfigSource == null)
			{
				_heroBaseRatioConfigSource = SourceCache<CalculationSource>.GetSource(20);
			}
			return _heroBaseRatioConfigSource;
		}

		public static CalculationSource GetEquipStarRatioConfigSource()
		{
			if (_equipStarRatioConfigSource == null)
			{
				_equipStarRatioConfigSource = SourceCache<CalculationSource>.GetSource(7);
			}
			return _equipStarRatioConfigSource;
		}

		public static CalculationSource GetEquipPowerUpRatioConfigSource()
		{
			if (_equipPowerUpRatioConfigSource == null)
			{
				_equipPowerUpRatioConfigSource = SourceCache<CalculationSource>.GetSource(8);
			}
			return _equipPowerUpRatioConfigSource;
		}

		/// <summary>
		/// Maps a level through table 54: the first key equal to level gives the result, and if the
		/// table or a matching key is missing, the input level is returned unchanged.
		/// </summary>
		public static int GetHeroAbilityLevelConfigSource(int level)
		{
			if (_heroAbilityLevelConfigSource == null)
			{
				_heroAbilityLevelConfigSource = SourceCache<CalculationSource>.GetSource(54);
			}
			if (_heroAbilityLevelConfigSource != null)
			{
				KeyValueInt keyValueInt = _heroAbilityLevelConfigSource.KeyValueList.FirstOrDefault((KeyValueInt c) => c.Key == level);
				if (keyValueInt != null)
				{
					level = keyValueInt.Value;
				}
			}
			return level;
		}

		/// <summary>
		/// Adds the flat and percentage parts of newValue into oldValue in place; the types are not
		/// compared, so the caller must pair entries itself.
		/// </summary>
		public static void AddAttribute(this AttributeValue oldValue, AttributeValue newValue)
		{
			oldValue.Value += newValue.Value;
			oldValue.PercentageValue += newValue.PercentageValue;
		}

		/// <summary>
		/// Merges by type into the first entry with the same Type, or appends a clone so later
		/// changes to the list entry don't reach the caller's newValue.
		/// </summary>
		public static void AddAttribute(this List<AttributeValue> list, AttributeValue newValue)
		{
			AttributeValue attributeValue = list.Find((AttributeValue t) => t.Type == newValue.Type);
			if (attributeValue == null)
			{
				list.Add(newValue.Clone());
			}
			else
			{
				attributeValue.AddAttribute(newValue);
			}
		}

		/// <summary>
		/// Linear search that returns the first entry of the given type, or null when none matches.
		/// </summary>
		public static AttributeValue GetValue(this List<AttributeValue> list, AttributeType type)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].Type == type)
				{
					return list[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Matches on type and also on which part is set, so a flat entry and a percentage entry of
		/// the same type can sit side by side and be found apart; if both parts of att are zero,
		/// nothing matches.
		/// </summary>
		public static AttributeValue GetValue(this List<AttributeValue> list, AttributeValue att)
		{
			if (att == null)
			{
				return null;
			}
			for (int i = 0; i < list.Count; i++)
			{
				AttributeValue attributeValue = list[i];
				if (attributeValue.Type == att.Type)
				{
					if (att.Value != 0.0 && attributeValue.Value != 0.0)
					{
						return attributeValue;
					}
					if (att.PercentageValue != 0.0 && attributeValue.PercentageValue != 0.0)
					{
						return attributeValue;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The flat value plus v is scaled by the percentage, then rounded with Math.Round's
		/// default to-even rule; e.g. Value 100, PercentageValue 20, v 0 gives 100 × 1.2 = 120, and
		/// a midpoint such as 2.5 becomes 2. A null attribute yields 0.
		/// </summary>
		public static int Calculate(this AttributeValue attribute, double v = 0.0)
		{
			if (attribute == null)
			{
				return 0;
			}
			return (int)Math.Round((attribute.Value + v) * (1.0 + attribute.PercentageValue / 100.0));
		}

		public static double CalculateDb(this AttributeValue attribute)
		{
			if (attribute == null)
			{
				return 0.0;
			}
			return attribute.Value * (1.0 + attribute.PercentageValue / 100.0);
		}

		/// <summary>
		/// Same formula as Calculate but returns the unrounded double, so display code keeps the
		/// fraction.
		/// </summary>
		public static double Calculate2(this AttributeValue attribute, double v = 0.0)
		{
			if (attribute == null)
			{
				return 0.0;
			}
			return (attribute.Value + v) * (1.0 + attribute.PercentageValue / 100.0);
		}

		/// <summary>
		/// When there is no flat value and no v, the entry counts as a pure percentage stat and the
		/// raw PercentageValue is returned (e.g. 15 stays 15, not 0 × 1.15 = 0); otherwise it uses
		/// the Calculate2 formula.
		/// </summary>
		public static double Calculate3(this AttributeValue attribute, double v = 0.0)
		{
			if (attribute == null)
			{
				return 0.0;
			}
			double value = attribute.Value;
			if (value == 0.0 && v == 0.0)
			{
				return attribute.PercentageValue + v;
			}
			return (value + v) * (1.0 + attribute.PercentageValue / 100.0);
		}

		/// <summary>
		/// The stack overload uses only the flat Value times stack and ignores PercentageValue;
		/// e.g. Value 8 with stack 3 gives 24.
		/// </summary>
		public static double Calculate(this AttributeValue attribute, int stack)
		{
			if (attribute == null)
			{
				return 0.0;
			}
			return attribute.Value * (double)stack;
		}

		/// <summary>
		/// One label row per base entry, with the extra value taken by type; if extraList has no
		/// such type, GetValue returns null and Calculate2 turns that null into 0.
		/// </summary>
		public static List<AttributeLabelData> GetAttributeLabelList(this List<AttributeValue> list, List<AttributeValue> extraList)
		{
			List<AttributeLabelData> labelList = new List<AttributeLabelData>();
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				AttributeValue attributeValue = list.Get(i);
				AttributeValue extraValue = ((extraList != null) ? extraList.GetValue(attributeValue.Type) : new AttributeValue());
				AttributeLabelData item = new AttributeLabelData(attributeValue.Type, attributeValue.Calculate2(), extraValue.Calculate2(), 0.0);
				labelList.Add(item);
			}
			return labelList;
		}

		/// <summary>
		/// Like the overload above but uses Calculate3 so pure-percentage stats show their
		/// percentage, and takes a max value by type; needExtra is set only when a matching extra
		/// entry has a nonzero flat part.
		/// </summary>
		public static List<AttributeLabelData> GetAttributeLabelList(this List<AttributeValue> list, List<AttributeValue> extraList, List<AttributeValue> maxAttList)
		{
			List<AttributeLabelData> labelList = new List<AttributeLabelData>();
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				AttributeValue attributeValue = list.Get(i);
				AttributeValue extraValue = ((extraList != null) ? extraList.GetValue(attributeValue.Type) : new AttributeValue());
				AttributeValue maxValue = ((maxAttList != null) ? maxAttList.GetValue(attributeValue.Type) : new AttributeValue());
				AttributeLabelData attributeLabelData = new AttributeLabelData(attributeValue.Type, attributeValue.Calculate3(), extraValue.Calculate3(), maxValue.Calculate3());
				attributeLabelData.needExtra = extraValue != null && extraValue.Value != 0.0;
				labelList.Add(attributeLabelData);
			}
			return labelList;
		}

		/// <summary>
		/// Pairs entries by position rather than by type, so the three lists must list their
		/// attributes in the same order.
		/// </summary>
		public static List<AttributeLabelData> GetAttributeLabelListByIndex(this List<AttributeValue> list, List<AttributeValue> extraList, List<AttributeValue> maxAttList)
		{
			List<AttributeLabelData> labelList = new List<AttributeLabelData>();
			int count = list.Count;
			for (int i = 0; i < count; i++)
			{
				AttributeValue attributeValue = list.Get(i);
				AttributeValue extraValue = ((extraList != null) ? extraList.Get(i) : new AttributeValue());
				AttributeValue maxValue = ((maxAttList != null) ? maxAttList.Get(i) : new AttributeValue());
				AttributeLabelData attributeLabelData = new AttributeLabelData(attributeValue.Type, attributeValue.Calculate2(), extraValue.Calculate2(), maxValue.Calculate2());
				attributeLabelData.needExtra = extraValue != null && extraValue.Value != 0.0;
				labelList.Add(attributeLabelData);
			}
			return labelList;
		}

		/// <summary>
		/// Appends a zero-valued row for each type in maxEquipAttList that the label list lacks, so
		/// every possible stat gets a row; the list passed in is changed and returned.
		/// </summary>
		public static List<AttributeLabelData> GetMaxAttributeLabelList(this List<AttributeLabelData> list, List<AttributeValue> maxEquipAttList)
		{
			int count = maxEquipAttList.Count;
			for (int i = 0; i < count; i++)
			{
				AttributeValue attr = maxEquipAttList.Get(i);
				if (list.Find((AttributeLabelData t) => t.Type == attr.Type) == null)
				{
					AttributeLabelData item = new AttributeLabelData(attr.Type, 0.0, 0.0, 0.0);
					list.Add(item);
				}
			}
			return list;
		}

		/// <summary>
		/// Folds each entry of newList into list by type, scaling both parts by stack.
		/// </summary>
		public static void Combine(this List<AttributeValue> list, List<AttributeValue> newList, double stack = 1.0)
		{
			int i = 0;
			for (int count = newList.Count; i < count; i++)
			{
				list.Combine(newList[i], stack);
			}
		}

		/// <summary>
		/// A null newValue is ignored; a type not yet present gets a new scaled entry that keeps
		/// newValue's Flag, otherwise both parts are scaled and added in place, e.g. existing 50
		/// plus 10 with stack 2 gives 70.
		/// </summary>
		public static void Combine(this List<AttributeValue> list, AttributeValue newValue, double stack = 1.0)
		{
			if (newValue == null)
			{
				return;
			}
			AttributeValue value = list.GetValue(newValue.Type);
			if (value == null)
			{
				list.Add(new AttributeValue
				{
					Type = newValue.Type,
					Value = newValue.Value * stack,
					PercentageValue = newValue.PercentageValue * stack,
					Flag = newValue.Flag
				});
			}
			else
			{
				value.Value += newValue.Value * stack;
				value.PercentageValue += newValue.PercentageValue * stack;
			}
		}

		/// <summary>
		/// Positional merge: the entry at index i in list takes newList[i] whatever its type, and
		/// when Get yields null for i, a scaled copy is appended.
		/// </summary>
		public static void CombineByIndex(this List<AttributeValue> list, List<AttributeValue> newList, double stack = 1.0)
		{
			int i = 0;
			for (int count = newList.Count; i < count; i++)
			{
				AttributeValue attributeValue = list.Get(i);
				AttributeValue newValue = newList.Get(i);
				if (attributeValue != null)
				{
					attributeValue.Value += newValue.Value * stack;
					attributeValue.PercentageValue += newValue.PercentageValue * stack;
				}
				else
				{
					list.Add(new AttributeValue
					{
						Type = newValue.Type,
						Value = newValue.Value * stack,
						PercentageValue = newValue.PercentageValue * stack,
						Flag = newValue.Flag
					});
				}
			}
		}

		/// <summary>
		/// Keeps only the entries whose Rank equals rank, with 0 by default, and converts each with
		/// ToAttribute.
		/// </summary>
		public static List<AttributeValue> GetRankAttributeList(this List<RankAttributeValue> list, int rank = 0)
		{
			List<AttributeValue> result = new List<AttributeValue>();
			for (int i = 0; i < list.Count; i++)
			{
				RankAttributeValue rankAttributeValue = list[i];
				if (rankAttributeValue.Rank == rank)
				{
					result.Add(rankAttributeValue.ToAttribute());
				}
			}
			return result;
		}

		/// <summary>
		/// Growth entries for max HP, physical attack and physical defense are multiplied by level
		/// − 1, so level 1 adds nothing and level 11 adds ten steps; other types are cloned
		/// unchanged.
		/// </summary>
		private static List<AttributeValue> GetGrowthAttributes(int level, MobAttributeSource source)
		{
			List<AttributeValue> list = new List<AttributeValue>();
			for (int i = 0; i < source.GrowthAttributeTable.Count; i++)
			{
				AttributeValue attributeValue = source.GrowthAttributeTable[i].Clone();
				switch (attributeValue.Type)
				{
				case AttributeType.MaxHitPoint:
					attributeValue.Value = attributeValue.Value * (double)(level - 1);
					break;
				case AttributeType.PhysicalAttack:
					attributeValue.Value = attributeValue.Value * (double)(level - 1);
					break;
				case AttributeType.PhysicalDefense:
					attributeValue.Value = attributeValue.Value * (double)(level - 1);
					break;
				}
				list.Add(attributeValue);
			}
			return list;
		}

		public static List<AttributeValue> GetHeroAttributeList(int heroID, int level, int star, bool recordAttr = false)
		{
			SourceCache<MobSource>.GetSource(SourceCache<HeroSource>.GetSource(heroID).MobID);
			List<AttributeValue> result = new List<AttributeValue>();
			CalculationSource hPStarRatioConfigSource = GetHPStarRatioConfigSource();
			CalculationSource defStarRatioConfigSource = GetDefStarRatioConfigSource();
			CalculationSource atkStarRatioConfigSource = GetAtkStarRatioConfigSource();
			hPStarRatioConfigSource.KeyValueList.Find((KeyValueInt kv) => kv.Key == star);
			defStarRatioConfigSource.KeyValueList.Find((KeyValueInt kv) => kv.Key == star);
			atkStarRatioConfigSource.KeyValueList.Find((KeyValueInt kv) => kv.Key == star);
			return result;
		}

		/// <summary>
		/// Base value is scaled by the star ratio and by a 10% increase per level above 1; e.g.
		/// Value 10, ratio 2, level 5 gives 10 × 2 × 1.4 = 28.
		/// </summary>
		private static void CalAttrBaseValue(int level, double starRatio, AttributeValue attr)
		{
			attr.Value = attr.Value * starRatio * (1.0 + 0.1 * (double)(level - 1));
		}

		/// <summary>
		/// Base rows come from rank 0 and growth rows from rank star; each growth row is added by
		/// type with level as the multiplier, e.g. base 100 plus growth 5 at level 10 gives 150.
		/// </summary>
		private static List<AttributeValue> CombineAttribute(List<RankAttributeValue> GrowthAttributeTable, List<RankAttributeValue> AttributeTable, int level, int star = 0)
		{
			List<AttributeValue> growthList = GrowthAttributeTable.GetRankAttributeList(star);
			List<AttributeValue> baseList = AttributeTable.GetRankAttributeList();
			for (int i = 0; i < growthList.Count; i++)
			{
				baseList.Combine(growthList[i], level);
			}
			return baseList;
		}

		/// <summary>
		/// Unlike GetRankAttributeList, the default of −1 keeps every rank and any other value
		/// filters to that rank.
		/// </summary>
		public static List<AttributeValue> ToAttributeList(this List<RankAttributeValue> list, int rank = -1)
		{
			List<AttributeValue> result = new List<AttributeValue>();
			List<RankAttributeValue> rankList = list;
			if (rank != -1)
			{
				rankList = list.Where((RankAttributeValue a) => a.Rank == rank).ToList();
			}
			foreach (RankAttributeValue item in rankList)
			{
				result.Add(item.ToAttribute());
			}
			return result;
		}

		/// <summary>
		/// Each entry goes through the AttributeValue multiplication operator; with round set, both
		/// parts are rounded to whole numbers with Math.Round's to-even rule.
		/// </summary>
		public static List<AttributeValue> Multiple(this List<AttributeValue> list, double ratio, bool round)
		{
			List<AttributeValue> result = new List<AttributeValue>();
			foreach (AttributeValue attribute in list)
			{
				AttributeValue item = attribute * ratio;
				if (round)
				{
					item.Value = Math.Round(item.Value);
					item.PercentageValue = Math.Round(item.PercentageValue);
				}
				result.Add(item);
			}
			return result;
		}

		/// <summary>
		/// A null input gives null; otherwise a new instance copies Type, Value, PercentageValue
		/// and Flag.
		/// </summary>
		internal static AttributeValue Clone(this AttributeValue attribute)
		{
			AttributeValue result = null;
			if (attribute != null)
			{
				result = new AttributeValue(attribute.Type, attribute.Value, attribute.PercentageValue, attribute.Flag);
			}
			return result;
		}

		/// <summary>
		/// Builds a new list of cloned entries, so changing the copy leaves the source entries
		/// alone.
		/// </summary>
		internal static List<AttributeValue> Clone(this List<AttributeValue> attributeList)
		{
			List<AttributeValue> list = new List<AttributeValue>();
			foreach (AttributeValue attribute in attributeList)
			{
				list.Add(attribute.Clone());
			}
			return list;
		}

		public static List<AttributeValue> TechAttribute(this LocalGamer gamer, int basicRoleID)
		{
			return new List<AttributeValue>();
		}

		/// <summary>
		/// Types whose enum name contains "Percent" store hundredths of a percent in Value, e.g.
		/// 1250 shows as "12.50%"; other types show the flat value with no decimals, or else the
		/// percentage with two decimals, or "0" when both are zero.
		/// </summary>
		public static string GetAttributeValue(this AttributeValue attValue)
		{
			if (attValue == null)
			{
				return "";
			}
			if (attValue.Type.EnumToString().IndexOf("Percent") != -1)
			{
				return (attValue.Value / 100.0).ToString("f2") + "%";
			}
			string text = "";
			if (attValue.Value != 0.0)
			{
				text = attValue.Value.ToString("f0");
			}
			else if (attValue.PercentageValue != 0.0)
			{
				text = attValue.PercentageValue.ToString("f2") + "%";
			}
			else
			{
				text = "0";
			}

			return text;
		}

		/// <summary>
		/// Folds the percentage into the flat value and clears it, e.g. 200 with 50% becomes 300
		/// with 0%; calling it twice is harmless because the second call finds 0%.
		/// </summary>
		public static void CalculatePercentageValue(this AttributeValue attribute)
		{
			attribute.Value = attribute.CalculateDb();
			attribute.PercentageValue = 0.0;
		}

		/// <summary>
		/// Only checks that both entries agree on whether the flat Value is zero; Type and
		/// PercentageValue are not compared, and a null target gives false.
		/// </summary>
		public static bool IsSameAttribute(this AttributeValue curAtt, AttributeValue tarAtt)
		{
			if (tarAtt == null)
			{
				return false;
			}
			bool result = false;
			if (curAtt.Value != 0.0)
			{
				result = tarAtt.Value != 0.0;
			}
			else
			{
				result = tarAtt.Value == 0.0;
			}
			return result;
		}
	}
}
