/*
 * Converts lists of game configuration records to and from a flat binary stream. Each loader
 * points the shared buff at the input and rewinds pos to 0. It then reads a record count and, for
 * every record, reads fields with rint, rstring, rbool, rdouble or rlong in a fixed order. Each
 * saver writes the same fields in the same order into a new 12,582,912-byte buffer and returns
 * only the first pos bytes. Nested lists are stored as a count followed by their elements. A null
 * list is saved as count 0, so it loads back as an empty list. Because buff and pos are shared
 * members, each call must finish before the next starts on the same instance.
 */
using Destiny.Framework;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Destiny.Game
{
	public partial class SourceLoader_Custom
	{
		/// <summary>
		/// Decodes a buffer produced by SaveSource_CopySource. The sequence of reads here is the
		/// format, so a field added, removed or reordered must change in both methods together.
		/// Otherwise every later value is read from the wrong offset.
		/// </summary>
		public List<CopySource> LoadSource_CopySource(Byte[] buf)
		{
			// pos is set to 0 after Reset, so reading starts at the first byte of buf whatever a
			// previous load or save left behind.
			Reset();
			buff = buf;
			pos = 0;
			List<CopySource> sourcelist = new List<CopySource>();
			// The leading count drives the outer loop. A count of 0, or any negative value, skips
			// the loop and returns an empty list.
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				CopySource _source = null;
				{ // Field Block Start
					// C# evaluates object initializer members in written order, so SourceVersion,
					// CopyID, Name and Icon consume the next four values exactly as the saver
					// wrote them.
					var _rsource = new CopySource() {
						SourceVersion = rint(),
						CopyID = rint(),
						Name = rstring(),
						Icon = rstring(),
					};
					// Each nested list is a count followed by that many elements. The list is
					// created even when the count is 0, so loaded records never hold a null list.
					_rsource.TextList = new List<Destiny.Framework.TagText>();
					var TextList_count = rint();
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						Destiny.Framework.TagText _rTextList = null;
						{
							var _rTextList_it = new Destiny.Framework.TagText() {
								Tag = rstring(),
								Text = rstring(),
							};
							_rTextList = _rTextList_it;
						}
						_rsource.TextList.Add(_rTextList);
					}
					// RequireCopyID sits between TextList and DropItemList in the stream. Its
					// position, not its name, is what ties it to the matching write.
					_rsource.RequireCopyID = rint();
					// A plain int list: one count, then that many ints, each added as read.
					_rsource.DropItemList = new List<Int32>();
					var DropItemList_count = rint();
					for(int _idx = 0; _idx < DropItemList_count; ++_idx) {
						_rsource.DropItemList.Add(rint());
					}
					// Each cooldown drop entry takes two ints, DropGroupID then CD.
					_rsource.DropGroupCDList = new List<CopyCDDrop>();
					var DropGroupCDList_count = rint();
					for(int _idx = 0; _idx < DropGroupCDList_count; ++_idx) {
						CopyCDDrop _rDropGroupCDList = null;
						{
							var _rDropGroupCDList_it = new CopyCDDrop() {
								DropGroupID = rint(),
								CD = rint(),
							};
							_rDropGroupCDList = _rDropGroupCDList_it;
						}
						_rsource.DropGroupCDList.Add(_rDropGroupCDList);
					}
					_rsource.EnemyList = new List<CopyEnemy>();
					var EnemyList_count = rint();
					for(int _idx = 0; _idx < EnemyList_count; ++_idx) {
						CopyEnemy _rEnemyList = null;
						{
							// Casting an int to an enum does not validate it, so any stored
							// integer becomes an EliteType value even if no named member matches.
							var _rEnemyList_it = new CopyEnemy() {
								MobID = rint(),
								EliteType = (EliteType) rint(),
								Level = rint(),
								StarLevel = rint(),
							};
							_rEnemyList = _rEnemyList_it;
						}
						_rsource.EnemyList.Add(_rEnemyList);
					}
					// Each reward value is two ints: the GameValueType as an int, then Value.
					_rsource.RewardValueList = new List<GameValue>();
					var RewardValueList_count = rint();
					for (int i = 0; i < RewardValueList_count; ++i) {
						GameValue _rRewardValueList = null;
						{
							var _rRewardValueList_it = new GameValue() {
								Type = (GameValueType) rint(),
								Value = rint(),
							};
							_rRewardValueList = _rRewardValueList_it;
						}
						_rsource.RewardValueList.Add(_rRewardValueList);
					}
					_rsource.BattleList = new List<Int32>();
					var BattleList_count = rint();
					for(int _idx = 0; _idx < BattleList_count; ++_idx) {
						_rsource.BattleList.Add(rint());
					}
					_rsource.FirstWinRewardList = new List<ItemReward>();
					var FirstWinRewardList_count = rint();
					for (int i = 0; i < FirstWinRewardList_count; ++i) {
						ItemReward _rFirstWinRewardList = null;
						{
							// Four values per reward, in order ItemID, Number, ValueType as an
							// int, then Group. The saver writes the same four in the same order,
							// so their counts per element must stay equal.
							var _rFirstWinRewardList_it = new ItemReward() {
								ItemID = rint(),
								Number = rint(),
								ValueType = (GameValueType) rint(),
								Group = rint(),
							};
							_rFirstWinRewardList = _rFirstWinRewardList_it;
						}
						_rsource.FirstWinRewardList.Add(_rFirstWinRewardList);
					}
					// Scalar fields close the record. IsBoss comes last and is read with rbool,
					// pairing with the final write in the saver.
					_rsource.DisplayEnemyMobID = rint();
					_rsource.DisplayEnemyScale = rint();
					_rsource.AdvanceFighting = rint();
					_rsource.RequireFighting = rint();
					_rsource.RequireLevel = rint();
					_rsource.IsBoss = rbool();
					_source = _rsource;
				} // Field Block End
				// _source is always the record just built, so the result gains one non-null entry
				// per loop pass.
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Serializes records in the layout LoadSource_CopySource reads. A null sourcelist or null
		/// element throws NullReferenceException, because .Count and the field reads run unchecked.
		/// </summary>
		public Byte[] SaveSource_CopySource(List<CopySource> sourcelist)
		{
			Reset();
			// A fresh 12 * 1024 * 1024 = 12,582,912-byte buffer is allocated per call. Only the
			// prefix actually written is returned at the end.
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			// The record count goes first so the loader knows how many records follow.
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.CopyID);
				write(_wsource.Name);
				write(_wsource.Icon);
				// A null list is written as count 0, the same bytes as an empty list, so after a
				// load it comes back as an empty List rather than null.
				if (_wsource.TextList == null) {
					write(0);
				} else {
					var TextList_count = _wsource.TextList.Count;
					write(_wsource.TextList.Count);
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						var _wTextList = _wsource.TextList[_idx];
						write(_wTextList.Tag);
						write(_wTextList.Text);
					}
				}
				// Written between TextList and DropItemList to match the loader's read position.
				write(_wsource.RequireCopyID);
				if (_wsource.DropItemList == null) {
					write(0);
				} else {
					var DropItemList_count = _wsource.DropItemList.Count;
					write(_wsource.DropItemList.Count);
					for(int _idx = 0; _idx < DropItemList_count; ++_idx) {
						write(_wsource.DropItemList[_idx]);
					}
				}
				if (_wsource.DropGroupCDList == null) {
					write(0);
				} else {
					var DropGroupCDList_count = _wsource.DropGroupCDList.Count;
					write(_wsource.DropGroupCDList.Count);
					for(int _idx = 0; _idx < DropGroupCDList_count; ++_idx) {
						var _wDropGroupCDList = _wsource.DropGroupCDList[_idx];
						write(_wDropGroupCDList.DropGroupID);
						write(_wDropGroupCDList.CD);
					}
				}
				if (_wsource.EnemyList == null) {
					write(0);
				} else {
					var EnemyList_count = _wsource.EnemyList.Count;
					write(_wsource.EnemyList.Count);
					for(int _idx = 0; _idx < EnemyList_count; ++_idx) {
						var _wEnemyList = _wsource.EnemyList[_idx];
						write(_wEnemyList.MobID);
						// The enum is stored as its int value, which the loader's (EliteType) cast
						// restores.
						write((int)_wEnemyList.EliteType);
						write(_wEnemyList.Level);
						write(_wEnemyList.StarLevel);
					}
				}
				if (_wsource.RewardValueList == null) {
					write(0);
				} else {
					var RewardValueList_count = _wsource.RewardValueList.Count;
					write(_wsource.RewardValueList.Count);
					for (int i = 0; i < RewardValueList_count; ++i) {
						var _wRewardValueList = _wsource.RewardValueList[i];
						// The type goes first, then the value, matching the two reads in the
						// loader's GameValue initializer.
						write((int)_wRewardValueList.Type);
						write(_wRewardValueList.Value);
					}
				}
				if (_wsource.BattleList == null) {
					write(0);
				} else {
					var BattleList_count = _wsource.BattleList.Count;
					write(_wsource.BattleList.Count);
					for(int _idx = 0; _idx < BattleList_count; ++_idx) {
						write(_wsource.BattleList[_idx]);
					}
				}
				if (_wsource.FirstWinRewardList == null) {
					write(0);
				} else {
					var FirstWinRewardList_count = _wsource.FirstWinRewardList.Count;
					write(_wsource.FirstWinRewardList.Count);
					for (int i = 0; i < FirstWinRewardList_count; ++i) {
						var _wFirstWinRewardList = _wsource.FirstWinRewardList[i];
						write(_wFirstWinRewardList.ItemID);
						write(_wFirstWinRewardList.Number);
						// ValueType is cast to int here and back to GameValueType on load.
						write((int)_wFirstWinRewardList.ValueType);
						write(_wFirstWinRewardList.Group);
					}
				}
				write(_wsource.DisplayEnemyMobID);
				write(_wsource.DisplayEnemyScale);
				write(_wsource.AdvanceFighting);
				write(_wsource.RequireFighting);
				write(_wsource.RequireLevel);
				// IsBoss is the last field of a record, mirroring the final rbool read; the next
				// record starts right after it.
				write(_wsource.IsBoss);
			}
			// pos now equals the number of bytes written. For example, three records totalling 900
			// bytes leave pos at 900 and yield a 900-byte array instead of the full 12 MB buffer.
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads daily-activity records. Here Icon follows TextList, whereas copy records put Icon
		/// before it, so each record type must be checked against its own saver, not against the
		/// other types.
		/// </summary>
		public List<DailyActivitySource> LoadSource_DailyActivitySource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<DailyActivitySource> sourcelist = new List<DailyActivitySource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				DailyActivitySource _source = null;
				{ // Field Block Start
					var _rsource = new DailyActivitySource() {
						SourceVersion = rint(),
						DailyActivityID = rint(),
						Name = rstring(),
					};
					_rsource.TextList = new List<Destiny.Framework.TagText>();
					var TextList_count = rint();
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						Destiny.Framework.TagText _rTextList = null;
						{
							var _rTextList_it = new Destiny.Framework.TagText() {
								Tag = rstring(),
								Text = rstring(),
							};
							_rTextList = _rTextList_it;
						}
						_rsource.TextList.Add(_rTextList);
					}
					_rsource.Icon = rstring();
					// Objectives mix ints and strings: Group, TriggerType, TriggerValue, Code,
					// MaxStatus, Param. A type mismatch with the saver at any of these shifts
					// every later field of the record.
					_rsource.ObjectiveList = new List<Objective>();
					var ObjectiveList_count = rint();
					for(int _idx = 0; _idx < ObjectiveList_count; ++_idx) {
						Objective _rObjectiveList = null;
						{
							var _rObjectiveList_it = new Objective() {
								Group = rint(),
								TriggerType = (ObjectiveTriggerType) rint(),
								TriggerValue = rint(),
								Code = rstring(),
								MaxStatus = rint(),
								Param = rstring(),
							};
							_rObjectiveList = _rObjectiveList_it;
						}
						_rsource.ObjectiveList.Add(_rObjectiveList);
					}
					// Group entries carry their own RequireLevel. The activity-level RequireLevel
					// is a separate scalar read just after this list.
					_rsource.GroupList = new List<DailyActivityGroup>();
					var GroupList_count = rint();
					for(int _idx = 0; _idx < GroupList_count; ++_idx) {
						DailyActivityGroup _rGroupList = null;
						{
							var _rGroupList_it = new DailyActivityGroup() {
								Group = rint(),
								RewardID = rint(),
								RequireLevel = rint(),
								RewardExp = rint(),
							};
							_rGroupList = _rGroupList_it;
						}
						_rsource.GroupList.Add(_rGroupList);
					}
					_rsource.RequireLevel = rint();
					// MaterialItem entries take three values, one fewer than the four of
					// ItemReward. The values per element must stay in step with the saver.
					_rsource.FinalRewardList = new List<MaterialItem>();
					var FinalRewardList_count = rint();
					for(int _idx = 0; _idx < FinalRewardList_count; ++_idx) {
						MaterialItem _rFinalRewardList = null;
						{
							var _rFinalRewardList_it = new MaterialItem() {
								ItemID = rint(),
								Number = rint(),
								ValueType = (GameValueType) rint(),
							};
							_rFinalRewardList = _rFinalRewardList_it;
						}
						_rsource.FinalRewardList.Add(_rFinalRewardList);
					}
					_source = _rsource;
				} // Field Block End
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Mirror of LoadSource_DailyActivitySource. Fields are written in the order the loader
		/// reads them, and nulls are rejected as in the other savers.
		/// </summary>
		public Byte[] SaveSource_DailyActivitySource(List<DailyActivitySource> sourcelist)
		{
			Reset();
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.DailyActivityID);
				write(_wsource.Name);
				if (_wsource.TextList == null) {
					write(0);
				} else {
					var TextList_count = _wsource.TextList.Count;
					write(_wsource.TextList.Count);
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						var _wTextList = _wsource.TextList[_idx];
						write(_wTextList.Tag);
						write(_wTextList.Text);
					}
				}
				// Icon is written after the text list, matching where the loader reads it.
				write(_wsource.Icon);
				if (_wsource.ObjectiveList == null) {
					write(0);
				} else {
					var ObjectiveList_count = _wsource.ObjectiveList.Count;
					write(_wsource.ObjectiveList.Count);
					for(int _idx = 0; _idx < ObjectiveList_count; ++_idx) {
						var _wObjectiveList = _wsource.ObjectiveList[_idx];
						write(_wObjectiveList.Group);
						// TriggerType is stored as an int and restored by the loader's
						// (ObjectiveTriggerType) cast.
						write((int)_wObjectiveList.TriggerType);
						write(_wObjectiveList.TriggerValue);
						write(_wObjectiveList.Code);
						write(_wObjectiveList.MaxStatus);
						write(_wObjectiveList.Param);
					}
				}
				if (_wsource.GroupList == null) {
					write(0);
				} else {
					var GroupList_count = _wsource.GroupList.Count;
					write(_wsource.GroupList.Count);
					for(int _idx = 0; _idx < GroupList_count; ++_idx) {
						var _wGroupList = _wsource.GroupList[_idx];
						write(_wGroupList.Group);
						write(_wGroupList.RewardID);
						write(_wGroupList.RequireLevel);
						write(_wGroupList.RewardExp);
					}
				}
				// The activity RequireLevel goes between GroupList and FinalRewardList.
				write(_wsource.RequireLevel);
				if (_wsource.FinalRewardList == null) {
					write(0);
				} else {
					var FinalRewardList_count = _wsource.FinalRewardList.Count;
					write(_wsource.FinalRewardList.Count);
					for(int _idx = 0; _idx < FinalRewardList_count; ++_idx) {
						var _wFinalRewardList = _wsource.FinalRewardList[_idx];
						write(_wFinalRewardList.ItemID);
						write(_wFinalRewardList.Number);
						write((int)_wFinalRewardList.ValueType);
					}
				}
			}
			// Trims the output to the pos bytes actually written.
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads daily-copy records. Three scalars (EnergyCost, RootID, Level) follow TextList, and
		/// the enum Type sits between OpenWeekDay and RewardValueList.
		/// </summary>
		public List<DailyCopySource> LoadSource_DailyCopySource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<DailyCopySource> sourcelist = new List<DailyCopySource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				DailyCopySource _source = null;
				{ // Field Block Start
					var _rsource = new DailyCopySource() {
						SourceVersion = rint(),
						DailyCopyID = rint(),
						Name = rstring(),
					};
					_rsource.TextList = new List<Destiny.Framework.TagText>();
					var TextList_count = rint();
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						Destiny.Framework.TagText _rTextList = null;
						{
							var _rTextList_it = new Destiny.Framework.TagText() {
								Tag = rstring(),
								Text = rstring(),
							};
							_rTextList = _rTextList_it;
						}
						_rsource.TextList.Add(_rTextList);
					}
					_rsource.EnergyCost = rint();
					_rsource.RootID = rint();
					_rsource.Level = rint();
					_rsource.DropItemList = new List<Int32>();
					var DropItemList_count = rint();
					for(int _idx = 0; _idx < DropItemList_count; ++_idx) {
						_rsource.DropItemList.Add(rint());
					}
					// ItemDropGroupID is a single int between DropItemList and EnemyList.
					_rsource.ItemDropGroupID = rint();
					_rsource.EnemyList = new List<CopyEnemy>();
					var EnemyList_count = rint();
					for(int _idx = 0; _idx < EnemyList_count; ++_idx) {
						CopyEnemy _rEnemyList = null;
						{
							var _rEnemyList_it = new CopyEnemy() {
								MobID = rint(),
								EliteType = (EliteType) rint(),
								Level = rint(),
								StarLevel = rint(),
							};
							_rEnemyList = _rEnemyList_it;
						}
						_rsource.EnemyList.Add(_rEnemyList);
					}
					_rsource.BattleList = new List<Int32>();
					var BattleList_count = rint();
					for(int _idx = 0; _idx < BattleList_count; ++_idx) {
						_rsource.BattleList.Add(rint());
					}
					_rsource.AdvanceFighting = rint();
					// OpenWeekDay is a plain int list. Its values are taken as stored, with no
					// range check.
					_rsource.OpenWeekDay = new List<Int32>();
					var OpenWeekDay_count = rint();
					for(int _idx = 0; _idx < OpenWeekDay_count; ++_idx) {
						_rsource.OpenWeekDay.Add(rint());
					}
					// Type is one int cast to DailyCopyType without validation.
					_rsource.Type = (DailyCopyType) rint();
					_rsource.RewardValueList = new List<GameValue>();
					var RewardValueList_count = rint();
					for (int i = 0; i < RewardValueList_count; ++i) {
						GameValue _rRewardValueList = null;
						{
							var _rRewardValueList_it = new GameValue() {
								Type = (GameValueType) rint(),
								Value = rint(),
							};
							_rRewardValueList = _rRewardValueList_it;
						}
						_rsource.RewardValueList.Add(_rRewardValueList);
					}
					_source = _rsource;
				} // Field Block End
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Writes in the layout LoadSource_DailyCopySource expects. ItemDropGroupID and
		/// AdvanceFighting are single ints interleaved between lists, so their positions matter as
		/// much as the lists'.
		/// </summary>
		public Byte[] SaveSource_DailyCopySource(List<DailyCopySource> sourcelist)
		{
			Reset();
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.DailyCopyID);
				write(_wsource.Name);
				if (_wsource.TextList == null) {
					write(0);
				} else {
					var TextList_count = _wsource.TextList.Count;
					write(_wsource.TextList.Count);
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						var _wTextList = _wsource.TextList[_idx];
						write(_wTextList.Tag);
						write(_wTextList.Text);
					}
				}
				write(_wsource.EnergyCost);
				write(_wsource.RootID);
				write(_wsource.Level);
				if (_wsource.DropItemList == null) {
					write(0);
				} else {
					var DropItemList_count = _wsource.DropItemList.Count;
					write(_wsource.DropItemList.Count);
					for(int _idx = 0; _idx < DropItemList_count; ++_idx) {
						write(_wsource.DropItemList[_idx]);
					}
				}
				// Written between DropItemList and EnemyList, where the loader reads it.
				write(_wsource.ItemDropGroupID);
				if (_wsource.EnemyList == null) {
					write(0);
				} else {
					var EnemyList_count = _wsource.EnemyList.Count;
					write(_wsource.EnemyList.Count);
					for(int _idx = 0; _idx < EnemyList_count; ++_idx) {
						var _wEnemyList = _wsource.EnemyList[_idx];
						write(_wEnemyList.MobID);
						write((int)_wEnemyList.EliteType);
						write(_wEnemyList.Level);
						write(_wEnemyList.StarLevel);
					}
				}
				if (_wsource.BattleList == null) {
					write(0);
				} else {
					var BattleList_count = _wsource.BattleList.Count;
					write(_wsource.BattleList.Count);
					for(int _idx = 0; _idx < BattleList_count; ++_idx) {
						write(_wsource.BattleList[_idx]);
					}
				}
				write(_wsource.AdvanceFighting);
				if (_wsource.OpenWeekDay == null) {
					write(0);
				} else {
					var OpenWeekDay_count = _wsource.OpenWeekDay.Count;
					write(_wsource.OpenWeekDay.Count);
					for(int _idx = 0; _idx < OpenWeekDay_count; ++_idx) {
						write(_wsource.OpenWeekDay[_idx]);
					}
				}
				// The enum is stored as its int value so the loader's cast restores it.
				write((int)_wsource.Type);
				if (_wsource.RewardValueList == null) {
					write(0);
				} else {
					var RewardValueList_count = _wsource.RewardValueList.Count;
					write(_wsource.RewardValueList.Count);
					for (int i = 0; i < RewardValueList_count; ++i) {
						var _wRewardValueList = _wsource.RewardValueList[i];
						write((int)_wRewardValueList.Type);
						write(_wRewardValueList.Value);
					}
				}
			}
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads dice-map records. BattleList here holds DiceMapBattleConfig objects of six ints
		/// each, not the plain int list that copy records keep under the same name.
		/// </summary>
		public List<DiceMapSource> LoadSource_DiceMapSource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<DiceMapSource> sourcelist = new List<DiceMapSource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				DiceMapSource _source = null;
				{ // Field Block Start
					var _rsource = new DiceMapSource() {
						SourceVersion = rint(),
						DiceMapID = rint(),
						Name = rstring(),
					};
					_rsource.TextList = new List<Destiny.Framework.TagText>();
					var TextList_count = rint();
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						Destiny.Framework.TagText _rTextList = null;
						{
							var _rTextList_it = new Destiny.Framework.TagText() {
								Tag = rstring(),
								Text = rstring(),
							};
							_rTextList = _rTextList_it;
						}
						_rsource.TextList.Add(_rTextList);
					}
					// MaxPoint is a single int between TextList and BattleList.
					_rsource.MaxPoint = rint();
					_rsource.BattleList = new List<DiceMapBattleConfig>();
					var BattleList_count = rint();
					for(int _idx = 0; _idx < BattleList_count; ++_idx) {
						DiceMapBattleConfig _rBattleList = null;
						{
							var _rBattleList_it = new DiceMapBattleConfig() {
								Position = rint(),
								Chance = rint(),
								BattleID = rint(),
								AttributeLevel = rint(),
								AbilityLevel = rint(),
								DropGroupID = rint(),
							};
							_rBattleList = _rBattleList_it;
						}
						_rsource.BattleList.Add(_rBattleList);
					}
					_rsource.RootID = rint();
					_rsource.MapLevel = rint();
					_rsource.RequireLevel = rint();
					_rsource.OpenWeekDay = new List<Int32>();
					var OpenWeekDay_count = rint();
					for(int _idx = 0; _idx < OpenWeekDay_count; ++_idx) {
						_rsource.OpenWeekDay.Add(rint());
					}
					_rsource.RollEnergy = rint();
					_rsource.PointPerThrow = rint();
					// Each AFK config is three ints, in order AFKDuration, AFKEnergy,
					// AFKDropGroupID.
					_rsource.AFKConfigList = new List<DiceMapAFKConfig>();
					var AFKConfigList_count = rint();
					for(int _idx = 0; _idx < AFKConfigList_count; ++_idx) {
						DiceMapAFKConfig _rAFKConfigList = null;
						{
							var _rAFKConfigList_it = new DiceMapAFKConfig() {
								AFKDuration = rint(),
								AFKEnergy = rint(),
								AFKDropGroupID = rint(),
							};
							_rAFKConfigList = _rAFKConfigList_it;
						}
						_rsource.AFKConfigList.Add(_rAFKConfigList);
					}
					// Each drop display has one int, so this section is a count followed by that
					// many ints.
					_rsource.ShowDropList = new List<DiceMapDropDisplay>();
					var ShowDropList_count = rint();
					for(int _idx = 0; _idx < ShowDropList_count; ++_idx) {
						DiceMapDropDisplay _rShowDropList = null;
						{
							var _rShowDropList_it = new DiceMapDropDisplay() {
								MoJingSuitID = rint(),
							};
							_rShowDropList = _rShowDropList_it;
						}
						_rsource.ShowDropList.Add(_rShowDropList);
					}
					// MobID is the last field of a dice-map record; the next record, if any,
					// starts right after it.
					_rsource.MobID = rint();
					_source = _rsource;
				} // Field Block End
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Mirror of the dice-map loader. The six-int battle configs, three-int AFK configs and
		/// one-int drop displays must be written in exactly the per-element order read there.
		/// </summary>
		public Byte[] SaveSource_DiceMapSource(List<DiceMapSource> sourcelist)
		{
			Reset();
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.DiceMapID);
				write(_wsource.Name);
				if (_wsource.TextList == null) {
					write(0);
				} else {
					var TextList_count = _wsource.TextList.Count;
					write(_wsource.TextList.Count);
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						var _wTextList = _wsource.TextList[_idx];
						write(_wTextList.Tag);
						write(_wTextList.Text);
					}
				}
				write(_wsource.MaxPoint);
				if (_wsource.BattleList == null) {
					write(0);
				} else {
					var BattleList_count = _wsource.BattleList.Count;
					write(_wsource.BattleList.Count);
					for(int _idx = 0; _idx < BattleList_count; ++_idx) {
						var _wBattleList = _wsource.BattleList[_idx];
						// Six ints per battle config, written in initializer order: Position,
						// Chance, BattleID, AttributeLevel, AbilityLevel, DropGroupID.
						write(_wBattleList.Position);
						write(_wBattleList.Chance);
						write(_wBattleList.BattleID);
						write(_wBattleList.AttributeLevel);
						write(_wBattleList.AbilityLevel);
						write(_wBattleList.DropGroupID);
					}
				}
				write(_wsource.RootID);
				write(_wsource.MapLevel);
				write(_wsource.RequireLevel);
				if (_wsource.OpenWeekDay == null) {
					write(0);
				} else {
					var OpenWeekDay_count = _wsource.OpenWeekDay.Count;
					write(_wsource.OpenWeekDay.Count);
					for(int _idx = 0; _idx < OpenWeekDay_count; ++_idx) {
						write(_wsource.OpenWeekDay[_idx]);
					}
				}
				// RollEnergy and PointPerThrow are consecutive scalars between the OpenWeekDay and
				// AFKConfigList sections.
				write(_wsource.RollEnergy);
				write(_wsource.PointPerThrow);
				if (_wsource.AFKConfigList == null) {
					write(0);
				} else {
					var AFKConfigList_count = _wsource.AFKConfigList.Count;
					write(_wsource.AFKConfigList.Count);
					for(int _idx = 0; _idx < AFKConfigList_count; ++_idx) {
						var _wAFKConfigList = _wsource.AFKConfigList[_idx];
						write(_wAFKConfigList.AFKDuration);
						write(_wAFKConfigList.AFKEnergy);
						write(_wAFKConfigList.AFKDropGroupID);
					}
				}
				if (_wsource.ShowDropList == null) {
					write(0);
				} else {
					var ShowDropList_count = _wsource.ShowDropList.Count;
					write(_wsource.ShowDropList.Count);
					for(int _idx = 0; _idx < ShowDropList_count; ++_idx) {
						var _wShowDropList = _wsource.ShowDropList[_idx];
						write(_wShowDropList.MoJingSuitID);
					}
				}
				write(_wsource.MobID);
			}
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads effect records: two ints, two strings, then a counted list of strings.
		/// </summary>
		public List<EffectSource> LoadSource_EffectSource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<EffectSource> sourcelist = new List<EffectSource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				EffectSource _source = null;
				{ // Field Block Start
					var _rsource = new EffectSource() {
						SourceVersion = rint(),
						EffectID = rint(),
						Name = rstring(),
						MethodName = rstring(),
					};
					_rsource.MethodValues = new List<String>();
					var MethodValues_count = rint();
					for(int _idx = 0; _idx < MethodValues_count; ++_idx) {
						// Each MethodValues entry is one string read in turn.
						_rsource.MethodValues.Add(rstring());
					}
					_source = _rsource;
				} // Field Block End
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Writes effect records; a null MethodValues is saved as count 0.
		/// </summary>
		public Byte[] SaveSource_EffectSource(List<EffectSource> sourcelist)
		{
			Reset();
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.EffectID);
				write(_wsource.Name);
				write(_wsource.MethodName);
				if (_wsource.MethodValues == null) {
					write(0);
				} else {
					var MethodValues_count = _wsource.MethodValues.Count;
					write(_wsource.MethodValues.Count);
					for(int _idx = 0; _idx < MethodValues_count; ++_idx) {
						// Each element goes through the same string write used for Name, matching
						// the rstring reads in the loader.
						write(_wsource.MethodValues[_idx]);
					}
				}
			}
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads equipment records. BaseAttributeList entries hold two values read with rdouble
		/// between ints, so they differ in shape from the all-int elements elsewhere.
		/// </summary>
		public List<EquipSource> LoadSource_EquipSource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<EquipSource> sourcelist = new List<EquipSource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				EquipSource _source = null;
				{ // Field Block Start
					var _rsource = new EquipSource() {
						SourceVersion = rint(),
						EquipID = rint(),
						Name = rstring(),
					};
					_rsource.TextList = new List<Destiny.Framework.TagText>();
					var TextList_count = rint();
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						Destiny.Framework.TagText _rTextList = null;
						{
							var _rTextList_it = new Destiny.Framework.TagText() {
								Tag = rstring(),
								Text = rstring(),
							};
							_rTextList = _rTextList_it;
						}
						_rsource.TextList.Add(_rTextList);
					}
					// A plain int list; its count is read first, then that many ints.
					_rsource.RequireBasicRoleList = new List<Int32>();
					var RequireBasicRoleList_count = rint();
					for(int _idx = 0; _idx < RequireBasicRoleList_count; ++_idx) {
						_rsource.RequireBasicRoleList.Add(rint());
					}
					_rsource.BaseAttributeList = new List<RankAttributeValue>();
					var BaseAttributeList_count = rint();
					for(int _idx = 0; _idx < BaseAttributeList_count; ++_idx) {
						RankAttributeValue _rBaseAttributeList = null;
						{
							var _rBaseAttributeList_it = new RankAttributeValue() {
								Type = (AttributeType) rint(),
								Value = rdouble(),
								PercentageValue = rdouble(),
								Flag = rint(),
								Rank = rint(),
							};
							_rBaseAttributeList = _rBaseAttributeList_it;
						}
						_rsource.BaseAttributeList.Add(_rBaseAttributeList);
					}
					// Six scalars end the record. EquipBasicPosition and Rarity are enums stored
					// as ints and cast without range checks.
					_rsource.MaxStar = rint();
					_rsource.EquipBasicPosition = (EquipBasicPosition) rint();
					_rsource.Icon = rstring();
					_rsource.Rarity = (Rarity) rint();
					_rsource.Price = rint();
					_rsource.EquipSuitID = rint();
					_source = _rsource;
				} // Field Block End
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Writes equipment records in the loader's order, with enums cast to int.
		/// </summary>
		public Byte[] SaveSource_EquipSource(List<EquipSource> sourcelist)
		{
			Reset();
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.EquipID);
				write(_wsource.Name);
				if (_wsource.TextList == null) {
					write(0);
				} else {
					var TextList_count = _wsource.TextList.Count;
					write(_wsource.TextList.Count);
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						var _wTextList = _wsource.TextList[_idx];
						write(_wTextList.Tag);
						write(_wTextList.Text);
					}
				}
				if (_wsource.RequireBasicRoleList == null) {
					write(0);
				} else {
					var RequireBasicRoleList_count = _wsource.RequireBasicRoleList.Count;
					write(_wsource.RequireBasicRoleList.Count);
					for(int _idx = 0; _idx < RequireBasicRoleList_count; ++_idx) {
						write(_wsource.RequireBasicRoleList[_idx]);
					}
				}
				if (_wsource.BaseAttributeList == null) {
					write(0);
				} else {
					var BaseAttributeList_count = _wsource.BaseAttributeList.Count;
					write(_wsource.BaseAttributeList.Count);
					for(int _idx = 0; _idx < BaseAttributeList_count; ++_idx) {
						var _wBaseAttributeList = _wsource.BaseAttributeList[_idx];
						// Attribute entries are written in the five-step order Type, Value,
						// PercentageValue, Flag, Rank. Value and PercentageValue must keep the
						// width that rdouble reads, or the rest of the stream shifts.
						write((int)_wBaseAttributeList.Type);
						write(_wBaseAttributeList.Value);
						write(_wBaseAttributeList.PercentageValue);
						write(_wBaseAttributeList.Flag);
						write(_wBaseAttributeList.Rank);
					}
				}
				write(_wsource.MaxStar);
				// Stored as an int so the loader's (EquipBasicPosition) cast restores it; Rarity
				// two lines below works the same way.
				write((int)_wsource.EquipBasicPosition);
				write(_wsource.Icon);
				write((int)_wsource.Rarity);
				write(_wsource.Price);
				write(_wsource.EquipSuitID);
			}
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads equipment-suit records: attribute entries in the same five-field shape as the
		/// equipment base attributes, then a list of int ids.
		/// </summary>
		public List<EquipSuitSource> LoadSource_EquipSuitSource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<EquipSuitSource> sourcelist = new List<EquipSuitSource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				EquipSuitSource _source = null;
				{ // Field Block Start
					var _rsource = new EquipSuitSource() {
						SourceVersion = rint(),
						EquipSuitID = rint(),
						Name = rstring(),
					};
					_rsource.RankAttributeList = new List<RankAttributeValue>();
					var RankAttributeList_count = rint();
					for(int _idx = 0; _idx < RankAttributeList_count; ++_idx) {
						RankAttributeValue _rRankAttributeList = null;
						{
							var _rRankAttributeList_it = new RankAttributeValue() {
								Type = (AttributeType) rint(),
								Value = rdouble(),
								PercentageValue = rdouble(),
								Flag = rint(),
								Rank = rint(),
							};
							_rRankAttributeList = _rRankAttributeList_it;
						}
						_rsource.RankAttributeList.Add(_rRankAttributeList);
					}
					// The suit's EquipList is a count followed by that many ints.
					_rsource.EquipList = new List<Int32>();
					var EquipList_count = rint();
					for(int _idx = 0; _idx < EquipList_count; ++_idx) {
						_rsource.EquipList.Add(rint());
					}
					_source = _rsource;
				} // Field Block End
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Writes suit records; a suit with a null RankAttributeList or EquipList is saved with
		/// count 0 for that list.
		/// </summary>
		public Byte[] SaveSource_EquipSuitSource(List<EquipSuitSource> sourcelist)
		{
			Reset();
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.EquipSuitID);
				write(_wsource.Name);
				if (_wsource.RankAttributeList == null) {
					write(0);
				} else {
					var RankAttributeList_count = _wsource.RankAttributeList.Count;
					write(_wsource.RankAttributeList.Count);
					for(int _idx = 0; _idx < RankAttributeList_count; ++_idx) {
						var _wRankAttributeList = _wsource.RankAttributeList[_idx];
						// Same five-field attribute layout as the equipment saver, so both read
						// paths can share the shape.
						write((int)_wRankAttributeList.Type);
						write(_wRankAttributeList.Value);
						write(_wRankAttributeList.PercentageValue);
						write(_wRankAttributeList.Flag);
						write(_wRankAttributeList.Rank);
					}
				}
				if (_wsource.EquipList == null) {
					write(0);
				} else {
					var EquipList_count = _wsource.EquipList.Count;
					write(_wsource.EquipList.Count);
					for(int _idx = 0; _idx < EquipList_count; ++_idx) {
						write(_wsource.EquipList[_idx]);
					}
				}
			}
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads experience tables. Type is read inside the initializer right after Name, and each
		/// row holds an int level and two values read with rlong.
		/// </summary>
		public List<ExpSource> LoadSource_ExpSource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<ExpSource> sourcelist = new List<ExpSource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				ExpSource _source = null;
				{ // Field Block Start
					var _rsource = new ExpSource() {
						SourceVersion = rint(),
						ExpID = rint(),
						Name = rstring(),
						Type = (ExpType) rint(),
					};
					_rsource.ExpTable = new List<LevelExp>();
					var ExpTable_count = rint();
					for(int _idx = 0; _idx < ExpTable_count; ++_idx) {
						LevelExp _rExpTable = null;
						{
							// CurrentLevelValue and TotalValue use rlong, so the saver must write
							// them with the same width or every later row is misaligned.
							var _rExpTable_it = new LevelExp() {
								Level = rint(),
								CurrentLevelValue = rlong(),
								TotalValue = rlong(),
							};
							_rExpTable = _rExpTable_it;
						}
						_rsource.ExpTable.Add(_rExpTable);
					}
					_source = _rsource;
				} // Field Block End
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
		/// <summary>
		/// Writes experience tables; the enum Type is stored as an int right after Name.
		/// </summary>
		public Byte[] SaveSource_ExpSource(List<ExpSource> sourcelist)
		{
			Reset();
			buff = new Byte[12*1024*1024];
			var _sourcecount = sourcelist.Count;
			write(_sourcecount);
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				var _wsource = sourcelist[sint];
				write(_wsource.SourceVersion);
				write(_wsource.ExpID);
				write(_wsource.Name);
				write((int)_wsource.Type);
				if (_wsource.ExpTable == null) {
					write(0);
				} else {
					var ExpTable_count = _wsource.ExpTable.Count;
					write(_wsource.ExpTable.Count);
					for(int _idx = 0; _idx < ExpTable_count; ++_idx) {
						var _wExpTable = _wsource.ExpTable[_idx];
						write(_wExpTable.Level);
						// These two values must be written with the width the loader's rlong
						// reads.
						write(_wExpTable.CurrentLevelValue);
						write(_wExpTable.TotalValue);
					}
				}
			}
			var ret = new Byte[pos];
			System.Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}
		/// <summary>
		/// Reads fashion records, the only type here with a list nested inside list elements: each
		/// unlock requirement carries its own TextList.
		/// </summary>
		public List<FashionSource> LoadSource_FashionSource(Byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<FashionSource> sourcelist = new List<FashionSource>();
			var _sourcecount = rint();
			for (int sint = 0; sint < _sourcecount; sint++)
			{
				FashionSource _source = null;
				{ // Field Block Start
					var _rsource = new FashionSource() {
						SourceVersion = rint(),
						FashionID = rint(),
						Name = rstring(),
						MobModelID = rint(),
					};
					// Each unlock requirement is Mode (an int cast to UnlockMode), a Value string,
					// then a counted TextList of tag and text string pairs.
					_rsource.UnlockRequireList = new List<FashionUnlockRequire>();
					var UnlockRequireList_count = rint();
					for(int _idx = 0; _idx < UnlockRequireList_count; ++_idx) {
						FashionUnlockRequire _rUnlockRequireList = null;
						{
							var _rUnlockRequireList_it = new FashionUnlockRequire() {
								Mode = (UnlockMode) rint(),
								Value = rstring(),
							};
							// The inner loop uses separately named counters so it stays apart from
							// the outer _idx. Its count is read after Mode and Value and before
							// the first tag.
							_rUnlockRequireList_it.TextList = new List<Destiny.Framework.TagText>();
							// Example: a requirement with two texts takes an int, a string, the
							// int 2, then four strings, and only then does the next requirement
							// begin.
							var TextList_count_inner = rint();
							for(int _idx_inner = 0; _idx_inner < TextList_count_inner; ++_idx_inner) {
								Destiny.Framework.TagText _rTextList = null;
								{
									var _rTextList_it = new Destiny.Framework.TagText() {
										Tag = rstring(),
										Text = rstring(),
									};
									_rTextList = _rTextList_it;
								}
								_rUnlockRequireList_it.TextList.Add(_rTextList);
							}
							_rUnlockRequireList = _rUnlockRequireList_it;
						}
						_rsource.UnlockRequireList.Add(_rUnlockRequireList);
					}
					// Img comes after the whole unlock list, including every nested text list.
					_rsource.Img = rstring();
					_rsource.GameValueList = new List<GameValue>();
					var GameValueList_count = rint();
					// Each game value is two ints, the type cast to GameValueType and then Value.
					for (int i = 0; i < GameValueList_count; ++i) {
						GameValue _rGameValueList = null;
						{
							var _rGameValueList_it = new GameValue() {
								Type = (GameValueType) rint(),
								Value = rint(),
							};
							_rGameValueList = _rGameValueList_it;
						}
						_rsource.GameValueList.Add(_rGameValueList);
					}
					// Each appendix is a name and parameter string pair.
					_rsource.FashionAppendixList = new List<FashionAppendix>();
					var FashionAppendixList_count = rint();
					for(int _idx = 0; _idx < FashionAppendixList_count; ++_idx) {
						FashionAppendix _rFashionAppendixList = null;
						{
							var _rFashionAppendixList_it = new FashionAppendix() {
								AppendixName = rstring(),
								AppendixParam = rstring(),
							};
							_rFashionAppendixList = _rFashionAppendixList_it;
						}
						_rsource.FashionAppendixList.Add(_rFashionAppendixList);
					}
					// In fashion records the TextList is the last section, after GameValueList and
					// FashionAppendixList, unlike the other records where it follows Name.
					_rsource.TextList = new List<Destiny.Framework.TagText>();
					var TextList_count = rint();
					for(int _idx = 0; _idx < TextList_count; ++_idx) {
						Destiny.Framework.TagText _rTextList = null;
						{
							var _rTextList_it = new Destiny.Framework.TagText() {
								Tag = rstring(),
								Text = rstring(),
							};
							_rTextList = _rTextList_it;
						}
						_rsource.TextList.Add(_rTextList);
					}
					_source = _rsource;
				} // Field Block End
				// One record is added per loop pass, built from the values just read.
				sourcelist.Add(_source);
			}
			return sourcelist;
		}
	}
}
