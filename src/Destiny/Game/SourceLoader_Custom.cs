/*
 * Converts lists of game data records to and from a compact binary form. Two pieces of instance
 * state, the byte array buff and the cursor pos, are shared by every reader and writer. Each
 * LoadSource_ method points buff at the caller's bytes and walks it with the r-prefixed readers.
 * Each SaveSource_ method fills a large scratch array through the write overloads and returns a
 * copy trimmed to pos. Every record set is a 4-byte count followed by records whose fields sit in
 * a fixed order, so each Load/Save pair must list the same fields in the same order, and one
 * instance must finish one load or save before another starts.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Destiny.Game
{
	public partial class SourceLoader_Custom
	{
		private string baseDir;
		/// <summary>
		/// Index of the next byte to read or write. Every primitive moves it by exactly the number
		/// of bytes it consumes or produces, which is what keeps a loader's reads in step with the
		/// matching saver's writes.
		/// </summary>
		private int pos;

		/// <summary>
		/// Backing array for both directions. During a load it is the caller's own array, not a
		/// copy. During a save it is a fixed-size scratch array of which only the first pos bytes
		/// carry data.
		/// </summary>
		public byte[] buff;

		/// <summary>
		/// Starts with an empty buffer and the cursor at zero, so any read before a LoadSource_
		/// call throws because buff has no bytes.
		/// </summary>
		public SourceLoader_Custom()
		{
			pos = 0;
			buff = new byte[0];
		}

		/// <summary>
		/// Same starting state as the parameterless constructor, with the given directory string
		/// kept in baseDir.
		/// </summary>
		public SourceLoader_Custom(string _baseDir)
		{
			pos = 0;
			buff = new byte[0];
			baseDir = _baseDir;
		}

		/// <summary>
		/// Drops the current buffer and rewinds the cursor. Every LoadSource_ and SaveSource_
		/// method calls this first, so state left by an earlier call does not carry into the next
		/// one.
		/// </summary>
		public void Reset()
		{
			pos = 0;
			buff = new byte[0];
		}

		/// <summary>
		/// Each reader advances pos first and then decodes at pos minus the width, which yields the
		/// value that began at the old cursor. Byte order is BitConverter's, meaning the host's
		/// endianness. Example: with pos at 6, pos becomes 8 and bytes 6 and 7 are decoded.
		/// </summary>
		public short rshort()
		{
			pos += 2;
			return BitConverter.ToInt16(buff, pos - 2);
		}

		public ushort rushort()
		{
			pos += 2;
			return BitConverter.ToUInt16(buff, pos - 2);
		}

		/// <summary>
		/// Counts, IDs and enum values in every loader go through this 4-byte read. Reading past
		/// the end of buff throws from BitConverter, and by then pos has already moved.
		/// </summary>
		public int rint()
		{
			pos += 4;
			return BitConverter.ToInt32(buff, pos - 4);
		}


		public long rlong()
		{
			pos += 8;
			return BitConverter.ToInt64(buff, pos - 8);
		}

		/// <summary>
		/// Indexes buff directly, so reading past its end throws IndexOutOfRangeException.
		/// </summary>
		public byte rbyte()
		{
			pos += 1;
			return buff[pos - 1];
		}

		/// <summary>
		/// Reads a 2-byte unsigned length and then that many UTF-8 bytes. Example on a
		/// little-endian host: bytes 03 00 61 62 63 at pos 10 give "abc" and leave pos at 15. A
		/// length of 0 yields an empty string, never null.
		/// </summary>
		public string rstring()
		{
			byte[] buf = new byte[rushort()];
			Buffer.BlockCopy(buff, pos, buf, 0, buf.Length);
			string str = Encoding.UTF8.GetString(buf);
			// The cursor moves only after the copy, because BlockCopy has to start at the first
			// text byte, right after the prefix that rushort already consumed.
			pos += buf.Length;
			return str;
		}

		public uint ruint()
		{
			pos += 4;
			return BitConverter.ToUInt32(buff, pos - 4);
		}

		public float rfloat()
		{
			pos += 4;
			return BitConverter.ToSingle(buff, pos - 4);
		}

		public double rdouble()
		{
			pos += 8;
			return BitConverter.ToDouble(buff, pos - 8);
		}

		/// <summary>
		/// BitConverter.ToBoolean treats any non-zero byte as true, so only a stored 0 reads back
		/// as false.
		/// </summary>
		public bool rbool()
		{
			pos += 1;
			return BitConverter.ToBoolean(buff, pos - 1);
		}

		/// <summary>
		/// Reads a length prefix of lenSize bytes (1 reads a byte, 2 an unsigned short) and calls
		/// cellRead that many times. The callback must consume each cell through these readers so
		/// pos stays aligned. Any other lenSize reads no prefix and calls cellRead zero times.
		/// </summary>
		public void rArray(Action cellRead, int lenSize = 1)
		{
			int len = 0;
			if (lenSize == 1)
			{
				len = rbyte();
			}
			else if (lenSize == 2)
			{
				len = rushort();
			}

			for (int i = 0; i < len; ++i)
			{
				cellRead();
			}
		}




		/// <summary>
		/// Each fixed-width writer copies BitConverter's bytes into buff at pos and advances pos by
		/// the width. If the bytes would pass the end of buff, BlockCopy throws ArgumentException
		/// and pos is left unchanged.
		/// </summary>
		public void write(int value)
		{
			int size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += size;
		}

		public void write(uint value)
		{
			int size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += size;
		}

		public void write(short value)
		{
			int size = 2;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += size;
		}

		public void write(ushort value)
		{
			int size = 2;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += size;
		}

		public void write(long value)
		{
			int size = 8;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += size;
		}

		/// <summary>
		/// Mirror of rstring: a 2-byte unsigned length, then the UTF-8 bytes one at a time through
		/// write(byte). A null string is written as empty, so it loads back as "" rather than null.
		/// Example: "héllo" encodes to 6 UTF-8 bytes, giving 8 bytes in all.
		/// </summary>
		public void write(string str)
		{
			if (str == null)
			{
				str = string.Empty;
			}
			byte[] buf = Encoding.UTF8.GetBytes(str);
			// The cast keeps only the low 16 bits. An encoding of 70000 bytes gets length 4464,
			// and only those 4464 bytes are written, so the prefix and the payload stay consistent
			// for rstring.
			ushort len = (ushort)buf.Length;
			// len is a ushort, so this binds to write(ushort) and emits exactly 2 bytes, matching
			// the rushort call in rstring.
			write(len);
			for (int i = 0; i < len; ++i)
			{
				write(buf[i]);
			}
		}

		/// <summary>
		/// Stores the byte directly without BitConverter. Past the end of buff this throws
		/// IndexOutOfRangeException.
		/// </summary>
		public void write(byte value)
		{
			buff[pos] = value;
			pos += 1;
		}

		public void write(float value)
		{
			int size = 4;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += 4;
		}

		public void write(double value)
		{
			int size = 8;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += 8;
		}

		/// <summary>
		/// BitConverter.GetBytes(bool) returns one byte, 1 for true and 0 for false, which rbool
		/// reads back.
		/// </summary>
		public void write(bool value)
		{
			int size = 1;
			Buffer.BlockCopy(BitConverter.GetBytes(value), 0, buff, pos, size);
			pos += 1;
		}


		/// <summary>
		/// Rebuilds AbilitySource records from bytes laid out by SaveSource_AbilitySource, reading
		/// fields in exactly the order that method writes them. Each nested list is a 4-byte count
		/// followed by its elements. A count of zero or below gives an empty, non-null list.
		/// </summary>
		public List<Destiny.Game.AbilitySource> LoadSource_AbilitySource(byte[] buf)
		{
			Reset();
			// The caller's array becomes the read buffer without a copy, so it should stay
			// unchanged until the load returns.
			buff = buf;
			pos = 0;
			List<Destiny.Game.AbilitySource> ret = new List<Destiny.Game.AbilitySource>();
			// Record count. A zero or negative value returns an empty list. A count larger than
			// the data holds leads to a read past the end, which throws, and no partial list is
			// returned.
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.AbilitySource tmp = null;
				Destiny.Game.AbilitySource st = new Destiny.Game.AbilitySource();
				st.SourceVersion = rint();
				st.AbilityID = rint();
				st.Name = rstring();
				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				st.EffectList = new List<Destiny.Game.BattleEffect>();
				int len_EffectList = rint();
				for (int idx_EffectList = 0; idx_EffectList < len_EffectList; ++idx_EffectList)
				{
					Destiny.Game.BattleEffect tmp_EffectList = null;
					Destiny.Game.BattleEffect tmp_subst_EffectList = new Destiny.Game.BattleEffect();
					// Each effect is six 4-byte ints followed by its own counted list of strings,
					// in the same order SaveSource_AbilitySource writes them.
					tmp_subst_EffectList.Group = rint();
					tmp_subst_EffectList.Order = rint();
					tmp_subst_EffectList.NextOrder = rint();
					tmp_subst_EffectList.LeftOrder = rint();
					tmp_subst_EffectList.RightOrder = rint();
					tmp_subst_EffectList.EffectID = rint();
					tmp_subst_EffectList.EffectValues = new List<string>();
					int len_EffectValues = rint();
					for (int idx_EffectValues = 0; idx_EffectValues < len_EffectValues; ++idx_EffectValues)
					{
						tmp_subst_EffectList.EffectValues.Add(rstring());
					}

					tmp_EffectList = tmp_subst_EffectList;
					st.EffectList.Add(tmp_EffectList);
				}

				st.RootID = rint();
				st.Icon = rstring();
				// Enum fields are stored as 4-byte ints and cast back. A C# enum cast accepts any
				// int, so values with no named member still round-trip unchanged.
				st.Type = (global::Destiny.Game.AbilityType)(rint());
				st.Rarity = (global::Rarity)(rint());
				st.LearnType = (global::Destiny.Game.AbilityLearnType)(rint());
				st.MoveType = (global::Destiny.Game.AbilityMoveType)(rint());
				st.AbstractList = new List<int>();
				int len_AbstractList = rint();
				for (int idx_AbstractList = 0; idx_AbstractList < len_AbstractList; ++idx_AbstractList)
				{
					st.AbstractList.Add(rint());
				}

				st.FightingCalculateTableID = rint();
				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Writes the record count and then every field of each AbilitySource in the order
		/// LoadSource_AbilitySource reads them. A null sourcelist throws NullReferenceException
		/// when Count is read.
		/// </summary>
		public byte[] SaveSource_AbilitySource(List<Destiny.Game.AbilitySource> sourcelist)
		{
			Reset();
			// Fixed scratch buffer that does not grow. If the output would run past its end, the
			// writer that overflows throws.
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			// With every list null, a record takes 48 bytes plus the UTF-8 lengths of Name and
			// Icon. For example, Name "Ax" and Icon "" give 50 bytes, so one such record makes a
			// 54-byte result with the count.
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.AbilitySource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.AbilityID);
				write(item.Name);
				// A null list is written as count 0 with no elements, so it loads back as an empty
				// list rather than null. The literal 0 binds to write(int), which gives the 4-byte
				// count that rint expects.
				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						// A null Tag or Text goes through write(string) and is stored as an empty
						// string.
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

				if (item.EffectList == null)
				{
					write(0);
				}
				else
				{
					int count_EffectList = item.EffectList.Count;
					write(item.EffectList.Count);
					for (int idx_EffectList = 0; idx_EffectList < count_EffectList; ++idx_EffectList)
					{
						global::Destiny.Game.BattleEffect obj_EffectList = item.EffectList[idx_EffectList];
						write(obj_EffectList.Group);
						write(obj_EffectList.Order);
						write(obj_EffectList.NextOrder);
						write(obj_EffectList.LeftOrder);
						write(obj_EffectList.RightOrder);
						write(obj_EffectList.EffectID);
						// A null EffectValues is written as a zero count, just as a null outer
						// list is.
						if (obj_EffectList.EffectValues == null)
						{
							write(0);
						}
						else
						{
							int count_EffectValues = obj_EffectList.EffectValues.Count;
							write(obj_EffectList.EffectValues.Count);
							for (int idx_EffectValues = 0; idx_EffectValues < count_EffectValues; ++idx_EffectValues)
							{
								write(obj_EffectList.EffectValues[idx_EffectValues]);
							}
						}
					}
				}

				write(item.RootID);
				write(item.Icon);
				// Enums are cast to int so each one takes exactly 4 bytes, matching the
				// rint-and-cast in the loader.
				write((int)(item.Type));
				write((int)(item.Rarity));
				write((int)(item.LearnType));
				write((int)(item.MoveType));
				if (item.AbstractList == null)
				{
					write(0);
				}
				else
				{
					int count_AbstractList = item.AbstractList.Count;
					write(item.AbstractList.Count);
					for (int idx_AbstractList = 0; idx_AbstractList < count_AbstractList; ++idx_AbstractList)
					{
						write(item.AbstractList[idx_AbstractList]);
					}
				}

				write(item.FightingCalculateTableID);
			}

			// Only the first pos bytes hold data, so they are copied into an array of exactly that
			// size. The scratch array stays in buff until the next Reset.
			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads records of two ints, a name and a counted tag/text list, the layout written by
		/// SaveSource_AbilityTagTypeSource.
		/// </summary>
		public List<Destiny.Game.AbilityTagTypeSource> LoadSource_AbilityTagTypeSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.AbilityTagTypeSource> ret = new List<Destiny.Game.AbilityTagTypeSource>();
			// Same count rules as the other loaders: zero or a negative value yields an empty
			// list.
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.AbilityTagTypeSource tmp = null;
				Destiny.Game.AbilityTagTypeSource st = new Destiny.Game.AbilityTagTypeSource();
				st.SourceVersion = rint();
				st.AbilityTagTypeID = rint();
				st.Name = rstring();
				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Per record this writes 8 bytes of ints, the length-prefixed Name and the TextList count.
		/// Each text entry then adds two length-prefixed strings. Example: Name "A" and a null
		/// TextList give 4+4+3+4 = 15 bytes.
		/// </summary>
		public byte[] SaveSource_AbilityTagTypeSource(List<Destiny.Game.AbilityTagTypeSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.AbilityTagTypeSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.AbilityTagTypeID);
				write(item.Name);
				// A null TextList becomes a zero count and loads back as an empty list.
				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads an adventure guide record with three nested lists: quest configs, reward items and
		/// tag texts. Order sits between the reward list and the text list, so it is read there.
		/// </summary>
		public List<Destiny.Game.AdventureGuideSource> LoadSource_AdventureGuideSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.AdventureGuideSource> ret = new List<Destiny.Game.AdventureGuideSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.AdventureGuideSource tmp = null;
				Destiny.Game.AdventureGuideSource st = new Destiny.Game.AdventureGuideSource();
				st.SourceVersion = rint();
				st.AdventureGuideID = rint();
				st.Name = rstring();
				st.ConfigList = new List<Destiny.Game.AdventureGuideQuestConfig>();
				int len_ConfigList = rint();
				for (int idx_ConfigList = 0; idx_ConfigList < len_ConfigList; ++idx_ConfigList)
				{
					Destiny.Game.AdventureGuideQuestConfig tmp_ConfigList = null;
					tmp_ConfigList = new Destiny.Game.AdventureGuideQuestConfig();
					tmp_ConfigList.QuestID = rint();
					tmp_ConfigList.Icon = rstring();
					// Each quest config is a 4-byte QuestID, a length-prefixed Icon and a 4-byte
					// CompleteLevel.
					tmp_ConfigList.CompleteLevel = rint();
					st.ConfigList.Add(tmp_ConfigList);
				}

				st.RewardList = new List<Destiny.Game.MaterialItem>();
				int len_RewardList = rint();
				for (int idx_RewardList = 0; idx_RewardList < len_RewardList; ++idx_RewardList)
				{
					Destiny.Game.MaterialItem tmp_RewardList = null;
					tmp_RewardList = new Destiny.Game.MaterialItem();
					tmp_RewardList.ItemID = rint();
					tmp_RewardList.Number = rint();
					// ValueType comes back from an int by cast, just as it was stored.
					tmp_RewardList.ValueType = (global::GameValueType)(rint());
					st.RewardList.Add(tmp_RewardList);
				}

				st.Order = rint();
				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Writes fields in the order LoadSource_AdventureGuideSource reads them, with Order
		/// between the reward list and the text list. Moving a field here without moving it in the
		/// loader would shift every later read.
		/// </summary>
		public byte[] SaveSource_AdventureGuideSource(List<Destiny.Game.AdventureGuideSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.AdventureGuideSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.AdventureGuideID);
				write(item.Name);
				if (item.ConfigList == null)
				{
					write(0);
				}
				else
				{
					int count_ConfigList = item.ConfigList.Count;
					write(item.ConfigList.Count);
					for (int idx_ConfigList = 0; idx_ConfigList < count_ConfigList; ++idx_ConfigList)
					{
						global::Destiny.Game.AdventureGuideQuestConfig obj_ConfigList = item.ConfigList[idx_ConfigList];
						write(obj_ConfigList.QuestID);
						write(obj_ConfigList.Icon);
						write(obj_ConfigList.CompleteLevel);
					}
				}

				if (item.RewardList == null)
				{
					write(0);
				}
				else
				{
					int count_RewardList = item.RewardList.Count;
					write(item.RewardList.Count);
					for (int idx_RewardList = 0; idx_RewardList < count_RewardList; ++idx_RewardList)
					{
						global::Destiny.Game.MaterialItem obj_RewardList = item.RewardList[idx_RewardList];
						// Each reward takes 12 bytes: ItemID, Number and ValueType as an int.
						write(obj_RewardList.ItemID);
						write(obj_RewardList.Number);
						write((int)(obj_RewardList.ValueType));
					}
				}

				write(item.Order);
				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads role records in which Icon follows Name directly and RoleType comes after the text
		/// list, followed by two recipe lists of the same element shape.
		/// </summary>
		public List<Destiny.Game.BasicRoleSource> LoadSource_BasicRoleSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.BasicRoleSource> ret = new List<Destiny.Game.BasicRoleSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.BasicRoleSource tmp = null;
				Destiny.Game.BasicRoleSource st = new Destiny.Game.BasicRoleSource();
				st.SourceVersion = rint();
				st.BasicRoleID = rint();
				st.Name = rstring();
				st.Icon = rstring();
				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				st.RoleType = (global::Destiny.Game.BasicRoleType)(rint());
				st.AwakenRecipeList = new List<Destiny.Game.HeroRecipeConfig>();
				int len_AwakenRecipeList = rint();
				for (int idx_AwakenRecipeList = 0; idx_AwakenRecipeList < len_AwakenRecipeList; ++idx_AwakenRecipeList)
				{
					Destiny.Game.HeroRecipeConfig tmp_AwakenRecipeList = null;
					tmp_AwakenRecipeList = new Destiny.Game.HeroRecipeConfig();
					// Each recipe entry is two 4-byte ints, so a list of n entries takes 4 + 8n
					// bytes including its count.
					tmp_AwakenRecipeList.HeroRecipeID = rint();
					tmp_AwakenRecipeList.Tag = rint();
					st.AwakenRecipeList.Add(tmp_AwakenRecipeList);
				}

				st.HighStarRecipeList = new List<Destiny.Game.HeroRecipeConfig>();
				int len_HighStarRecipeList = rint();
				for (int idx_HighStarRecipeList = 0; idx_HighStarRecipeList < len_HighStarRecipeList; ++idx_HighStarRecipeList)
				{
					Destiny.Game.HeroRecipeConfig tmp_HighStarRecipeList = null;
					tmp_HighStarRecipeList = new Destiny.Game.HeroRecipeConfig();
					tmp_HighStarRecipeList.HeroRecipeID = rint();
					tmp_HighStarRecipeList.Tag = rint();
					st.HighStarRecipeList.Add(tmp_HighStarRecipeList);
				}

				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Writes the same field order as LoadSource_BasicRoleSource. The two recipe lists are
		/// written separately, so an empty awaken list still writes its 4-byte zero count before
		/// the high-star list.
		/// </summary>
		public byte[] SaveSource_BasicRoleSource(List<Destiny.Game.BasicRoleSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.BasicRoleSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.BasicRoleID);
				write(item.Name);
				write(item.Icon);
				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

				// RoleType is written as a 4-byte int between TextList and AwakenRecipeList, the
				// position where the loader casts it back.
				write((int)(item.RoleType));
				if (item.AwakenRecipeList == null)
				{
					write(0);
				}
				else
				{
					int count_AwakenRecipeList = item.AwakenRecipeList.Count;
					write(item.AwakenRecipeList.Count);
					for (int idx_AwakenRecipeList = 0; idx_AwakenRecipeList < count_AwakenRecipeList; ++idx_AwakenRecipeList)
					{
						global::Destiny.Game.HeroRecipeConfig obj_AwakenRecipeList = item.AwakenRecipeList[idx_AwakenRecipeList];
						write(obj_AwakenRecipeList.HeroRecipeID);
						write(obj_AwakenRecipeList.Tag);
					}
				}

				if (item.HighStarRecipeList == null)
				{
					write(0);
				}
				else
				{
					int count_HighStarRecipeList = item.HighStarRecipeList.Count;
					write(item.HighStarRecipeList.Count);
					for (int idx_HighStarRecipeList = 0; idx_HighStarRecipeList < count_HighStarRecipeList; ++idx_HighStarRecipeList)
					{
						global::Destiny.Game.HeroRecipeConfig obj_HighStarRecipeList = item.HighStarRecipeList[idx_HighStarRecipeList];
						write(obj_HighStarRecipeList.HeroRecipeID);
						write(obj_HighStarRecipeList.Tag);
					}
				}

			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Records have no nested lists, so each one is two ints, a length-prefixed Name and a Type
		/// int, read straight into the new object.
		/// </summary>
		public List<Destiny.Game.BattleAbstractSource> LoadSource_BattleAbstractSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.BattleAbstractSource> ret = new List<Destiny.Game.BattleAbstractSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.BattleAbstractSource tmp = null;
				tmp = new Destiny.Game.BattleAbstractSource();
				tmp.SourceVersion = rint();
				tmp.AbstractID = rint();
				tmp.Name = rstring();
				tmp.Type = (global::Destiny.Game.AbstractType)(rint());
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Per record this writes 14 bytes plus the UTF-8 length of Name. Example: one record named
		/// "Fire" gives 4 bytes of count plus 18 bytes of record, 22 bytes in all.
		/// </summary>
		public byte[] SaveSource_BattleAbstractSource(List<Destiny.Game.BattleAbstractSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.BattleAbstractSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.AbstractID);
				write(item.Name);
				write((int)(item.Type));
			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads battle records with three counted lists: monster spawns, tag texts and maps. Spawn
		/// entries mix ints and floats, so the read order decides which bytes become which type.
		/// </summary>
		public List<Destiny.Game.BattleSource> LoadSource_BattleSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.BattleSource> ret = new List<Destiny.Game.BattleSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.BattleSource tmp = null;
				Destiny.Game.BattleSource st = new Destiny.Game.BattleSource();
				st.SourceVersion = rint();
				st.BattleID = rint();
				st.Name = rstring();
				st.MonsterSpawnList = new List<Destiny.Game.BattleMonsterConfig>();
				int len_MonsterSpawnList = rint();
				for (int idx_MonsterSpawnList = 0; idx_MonsterSpawnList < len_MonsterSpawnList; ++idx_MonsterSpawnList)
				{
					Destiny.Game.BattleMonsterConfig tmp_MonsterSpawnList = null;
					tmp_MonsterSpawnList = new Destiny.Game.BattleMonsterConfig();
					tmp_MonsterSpawnList.MobID = rint();
					tmp_MonsterSpawnList.AttributeLevel = rint();
					tmp_MonsterSpawnList.AbilityLevel = rint();
					tmp_MonsterSpawnList.Rank = rint();
					tmp_MonsterSpawnList.TargetType = (global::Destiny.Game.MobAttributeTargetType)(rint());
					tmp_MonsterSpawnList.MobAttributeType = (global::Destiny.Game.MobAttributeType)(rint());
					tmp_MonsterSpawnList.MobAttributeID = rint();
					tmp_MonsterSpawnList.Wave = rint();
					// Scale and PositionOffset are 4-byte floats read by rfloat. Reading either
					// one as an int would give the same cursor movement but the wrong value.
					tmp_MonsterSpawnList.Scale = rfloat();
					tmp_MonsterSpawnList.Position = rint();
					tmp_MonsterSpawnList.PositionOffset = rfloat();
					st.MonsterSpawnList.Add(tmp_MonsterSpawnList);
				}

				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				st.BattleMapList = new List<Destiny.Game.BattleMap>();
				int len_BattleMapList = rint();
				for (int idx_BattleMapList = 0; idx_BattleMapList < len_BattleMapList; ++idx_BattleMapList)
				{
					Destiny.Game.BattleMap tmp_BattleMapList = null;
					tmp_BattleMapList = new Destiny.Game.BattleMap();
					tmp_BattleMapList.MapPath = rstring();
					tmp_BattleMapList.Group = rint();
					tmp_BattleMapList.SoundID = rint();
					st.BattleMapList.Add(tmp_BattleMapList);
				}

				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Writes the layout LoadSource_BattleSource reads. Each spawn entry is nine 4-byte ints
		/// and two 4-byte floats, 44 bytes, so three spawns add 4 + 132 bytes.
		/// </summary>
		public byte[] SaveSource_BattleSource(List<Destiny.Game.BattleSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.BattleSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.BattleID);
				write(item.Name);
				if (item.MonsterSpawnList == null)
				{
					write(0);
				}
				else
				{
					int count_MonsterSpawnList = item.MonsterSpawnList.Count;
					write(item.MonsterSpawnList.Count);
					for (int idx_MonsterSpawnList = 0; idx_MonsterSpawnList < count_MonsterSpawnList; ++idx_MonsterSpawnList)
					{
						global::Destiny.Game.BattleMonsterConfig obj_MonsterSpawnList = item.MonsterSpawnList[idx_MonsterSpawnList];
						write(obj_MonsterSpawnList.MobID);
						write(obj_MonsterSpawnList.AttributeLevel);
						write(obj_MonsterSpawnList.AbilityLevel);
						write(obj_MonsterSpawnList.Rank);
						write((int)(obj_MonsterSpawnList.TargetType));
						write((int)(obj_MonsterSpawnList.MobAttributeType));
						write(obj_MonsterSpawnList.MobAttributeID);
						write(obj_MonsterSpawnList.Wave);
						// Scale is a float and binds to write(float), which keeps the 4-byte width
						// that rfloat expects.
						write(obj_MonsterSpawnList.Scale);
						write(obj_MonsterSpawnList.Position);
						write(obj_MonsterSpawnList.PositionOffset);
					}
				}

				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

				if (item.BattleMapList == null)
				{
					write(0);
				}
				else
				{
					int count_BattleMapList = item.BattleMapList.Count;
					write(item.BattleMapList.Count);
					for (int idx_BattleMapList = 0; idx_BattleMapList < count_BattleMapList; ++idx_BattleMapList)
					{
						global::Destiny.Game.BattleMap obj_BattleMapList = item.BattleMapList[idx_BattleMapList];
						// Each map entry is a length-prefixed MapPath followed by two 4-byte ints.
						write(obj_BattleMapList.MapPath);
						write(obj_BattleMapList.Group);
						write(obj_BattleMapList.SoundID);
					}
				}

			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads calculation records whose KeyValueList is kept as a list in stored order, so
		/// duplicate keys survive as separate entries.
		/// </summary>
		public List<Destiny.Game.CalculationSource> LoadSource_CalculationSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.CalculationSource> ret = new List<Destiny.Game.CalculationSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CalculationSource tmp = null;
				Destiny.Game.CalculationSource st = new Destiny.Game.CalculationSource();
				st.SourceVersion = rint();
				st.CalculationID = rint();
				st.Name = rstring();
				st.KeyValueList = new List<Destiny.Framework.KeyValueInt>();
				int len_KeyValueList = rint();
				for (int idx_KeyValueList = 0; idx_KeyValueList < len_KeyValueList; ++idx_KeyValueList)
				{
					Destiny.Framework.KeyValueInt tmp_KeyValueList = null;
					tmp_KeyValueList = new Destiny.Framework.KeyValueInt();
					tmp_KeyValueList.Key = rint();
					tmp_KeyValueList.Value = rint();
					st.KeyValueList.Add(tmp_KeyValueList);
				}

				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Each key/value pair takes 8 bytes. A record with Name "" and three pairs takes
		/// 4+4+2+4+24 = 38 bytes.
		/// </summary>
		public byte[] SaveSource_CalculationSource(List<Destiny.Game.CalculationSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CalculationSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.CalculationID);
				write(item.Name);
				if (item.KeyValueList == null)
				{
					write(0);
				}
				else
				{
					int count_KeyValueList = item.KeyValueList.Count;
					write(item.KeyValueList.Count);
					for (int idx_KeyValueList = 0; idx_KeyValueList < count_KeyValueList; ++idx_KeyValueList)
					{
						global::Destiny.Framework.KeyValueInt obj_KeyValueList = item.KeyValueList[idx_KeyValueList];
						write(obj_KeyValueList.Key);
						write(obj_KeyValueList.Value);
					}
				}

			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Same layout as the tag type records: two ints, a name and a counted tag/text list.
		/// </summary>
		public List<Destiny.Game.CampSource> LoadSource_CampSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.CampSource> ret = new List<Destiny.Game.CampSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CampSource tmp = null;
				Destiny.Game.CampSource st = new Destiny.Game.CampSource();
				st.SourceVersion = rint();
				st.CampID = rint();
				st.Name = rstring();
				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Mirror of LoadSource_CampSource. A null TextList is stored as a zero count.
		/// </summary>
		public byte[] SaveSource_CampSource(List<Destiny.Game.CampSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CampSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.CampID);
				write(item.Name);
				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads chapter records in which Icon follows Name, three ints follow the copy list, and
		/// Order comes last after the text list.
		/// </summary>
		public List<Destiny.Game.ChapterSource> LoadSource_ChapterSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.ChapterSource> ret = new List<Destiny.Game.ChapterSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.ChapterSource tmp = null;
				Destiny.Game.ChapterSource st = new Destiny.Game.ChapterSource();
				st.SourceVersion = rint();
				st.ChapterID = rint();
				st.Name = rstring();
				st.Icon = rstring();
				st.CopyList = new List<Destiny.Game.CopyData>();
				int len_CopyList = rint();
				for (int idx_CopyList = 0; idx_CopyList < len_CopyList; ++idx_CopyList)
				{
					Destiny.Game.CopyData tmp_CopyList = null;
					tmp_CopyList = new Destiny.Game.CopyData();
					// Each copy entry is two 4-byte ints, CopyID then Order.
					tmp_CopyList.CopyID = rint();
					tmp_CopyList.Order = rint();
					st.CopyList.Add(tmp_CopyList);
				}

				st.Difficult = rint();
				st.RootID = rint();
				st.MusicID = rint();
				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				st.Order = rint();
				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Writes fields in the loader's order, ending with Order after TextList. That trailing int
		/// is the last 4 bytes of each record.
		/// </summary>
		public byte[] SaveSource_ChapterSource(List<Destiny.Game.ChapterSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.ChapterSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.ChapterID);
				write(item.Name);
				write(item.Icon);
				if (item.CopyList == null)
				{
					write(0);
				}
				else
				{
					int count_CopyList = item.CopyList.Count;
					write(item.CopyList.Count);
					for (int idx_CopyList = 0; idx_CopyList < count_CopyList; ++idx_CopyList)
					{
						global::Destiny.Game.CopyData obj_CopyList = item.CopyList[idx_CopyList];
						write(obj_CopyList.CopyID);
						write(obj_CopyList.Order);
					}
				}

				write(item.Difficult);
				write(item.RootID);
				write(item.MusicID);
				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

				write(item.Order);
			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads collection records that end with Rarity, stored as an int after the text list.
		/// </summary>
		public List<Destiny.Game.CollectionSource> LoadSource_CollectionSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.CollectionSource> ret = new List<Destiny.Game.CollectionSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CollectionSource tmp = null;
				Destiny.Game.CollectionSource st = new Destiny.Game.CollectionSource();
				st.SourceVersion = rint();
				st.CollectionID = rint();
				st.Name = rstring();
				st.Icon = rstring();
				st.TextList = new List<Destiny.Framework.TagText>();
				int len_TextList = rint();
				for (int idx_TextList = 0; idx_TextList < len_TextList; ++idx_TextList)
				{
					Destiny.Framework.TagText tmp_TextList = null;
					tmp_TextList = new Destiny.Framework.TagText();
					tmp_TextList.Tag = rstring();
					tmp_TextList.Text = rstring();
					st.TextList.Add(tmp_TextList);
				}

				st.Rarity = (global::Rarity)(rint());
				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Mirror of LoadSource_CollectionSource. Rarity is written last as a 4-byte int.
		/// </summary>
		public byte[] SaveSource_CollectionSource(List<Destiny.Game.CollectionSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CollectionSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.CollectionID);
				write(item.Name);
				write(item.Icon);
				if (item.TextList == null)
				{
					write(0);
				}
				else
				{
					int count_TextList = item.TextList.Count;
					write(item.TextList.Count);
					for (int idx_TextList = 0; idx_TextList < count_TextList; ++idx_TextList)
					{
						global::Destiny.Framework.TagText obj_TextList = item.TextList[idx_TextList];
						write(obj_TextList.Tag);
						write(obj_TextList.Text);
					}
				}

				write((int)(item.Rarity));
			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}


		/// <summary>
		/// Reads monster records with MinLevel and MaxLevel as ints and a counted list of model
		/// entries.
		/// </summary>
		public List<Destiny.Game.CopyMonsterSource> LoadSource_CopyMonsterSource(byte[] buf)
		{
			Reset();
			buff = buf;
			pos = 0;
			List<Destiny.Game.CopyMonsterSource> ret = new List<Destiny.Game.CopyMonsterSource>();
			int count = rint();
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CopyMonsterSource tmp = null;
				Destiny.Game.CopyMonsterSource st = new Destiny.Game.CopyMonsterSource();
				st.SourceVersion = rint();
				st.CopyMonsterID = rint();
				st.Name = rstring();
				st.MinLevel = rint();
				st.MaxLevel = rint();
				st.MonsterModelList = new List<Destiny.Game.MonsterModelData>();
				int len_MonsterModelList = rint();
				for (int idx_MonsterModelList = 0; idx_MonsterModelList < len_MonsterModelList; ++idx_MonsterModelList)
				{
					Destiny.Game.MonsterModelData tmp_MonsterModelList = null;
					tmp_MonsterModelList = new Destiny.Game.MonsterModelData();
					tmp_MonsterModelList.ModelID = rint();
					// Size is a 4-byte float, so each model entry takes 8 bytes.
					tmp_MonsterModelList.Size = rfloat();
					st.MonsterModelList.Add(tmp_MonsterModelList);
				}

				tmp = st;
				ret.Add(tmp);
			}

			return ret;
		}

		/// <summary>
		/// Per record this writes three ints, a length-prefixed Name and the model list. Example:
		/// Name "Bat" and two models give 4+4+5+4+4+4+16 = 41 bytes.
		/// </summary>
		public byte[] SaveSource_CopyMonsterSource(List<Destiny.Game.CopyMonsterSource> sourcelist)
		{
			Reset();
			buff = new byte[12582912];
			int count = sourcelist.Count;
			write(count);
			for (int i = 0; i < count; ++i)
			{
				Destiny.Game.CopyMonsterSource item = sourcelist[i];
				write(item.SourceVersion);
				write(item.CopyMonsterID);
				write(item.Name);
				write(item.MinLevel);
				write(item.MaxLevel);
				if (item.MonsterModelList == null)
				{
					write(0);
				}
				else
				{
					int count_MonsterModelList = item.MonsterModelList.Count;
					write(item.MonsterModelList.Count);
					for (int idx_MonsterModelList = 0; idx_MonsterModelList < count_MonsterModelList; ++idx_MonsterModelList)
					{
						global::Destiny.Game.MonsterModelData obj_MonsterModelList = item.MonsterModelList[idx_MonsterModelList];
						write(obj_MonsterModelList.ModelID);
						// Size binds to write(float), which matches the rfloat read in the loader.
						write(obj_MonsterModelList.Size);
					}
				}

			}

			byte[] ret = new byte[pos];
			Buffer.BlockCopy(buff, 0, ret, 0, pos);
			return ret;
		}

	}
}
