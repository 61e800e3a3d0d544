using System;
using System.Collections.Generic;
using Destiny.Framework;

namespace Destiny.Game;

public partial class SourceLoader_Custom
{
	/// <summary>
	/// Encodes fashion records as a leading count, then for each record its scalar fields, its
	/// unlock requirements (each carrying its own tag/text list), the image name, its game values,
	/// its appendices and last its tag/text list. Nesting is written depth first: a record with 2
	/// requirements holding 1 and 0 texts writes 2, then mode, value, 1, tag, text, then mode,
	/// value, 0, and only then Img.
	/// </summary>
	public byte[] SaveSource_FashionSource(List<FashionSource> sourcelist)
	{
		Reset();
		// A fresh 12,582,912-byte (12 MiB) scratch buffer is made on each call. The result is
		// trimmed to the bytes actually written, so this size caps the encoded table rather than
		// setting the output length.
		buff = new byte[12582912];
		int count = sourcelist.Count;
		// The record count comes first so a reader knows how many records follow; an empty source
		// list encodes as this single zero.
		write(count);
		for (int i = 0; i < count; i++)
		{
			FashionSource fashionSource = sourcelist[i];
			// Field order here is the wire format: version, ID, name and model ID must be read
			// back in exactly this sequence.
			write(fashionSource.SourceVersion);
			write(fashionSource.FashionID);
			write(fashionSource.Name);
			write(fashionSource.MobModelID);
			// A null list is stored as a count of 0, so after loading it cannot be told apart from
			// an empty list.
			if (fashionSource.UnlockRequireList == null)
			{
				write(0);
			}
			else
			{
				// The count is taken once and also written, and the loop walks exactly that many
				// entries, so the stored count always matches the entries that follow it.
				int unlockRequireCount = fashionSource.UnlockRequireList.Count;
				write(fashionSource.UnlockRequireList.Count);
				for (int j = 0; j < unlockRequireCount; j++)
				{
					FashionUnlockRequire fashionUnlockRequire = fashionSource.UnlockRequireList[j];
					// Enums are stored as their integer values, so renumbering the members of
					// Mode's type would change the meaning of data already saved.
					write((int)fashionUnlockRequire.Mode);
					write(fashionUnlockRequire.Value);
					if (fashionUnlockRequire.TextList == null)
					{
						write(0);
						// This continue only moves on to the next requirement, which works because
						// TextList is the last thing a requirement writes.
						continue;
					}
					int requireTextCount = fashionUnlockRequire.TextList.Count;
					write(fashionUnlockRequire.TextList.Count);
					for (int k = 0; k < requireTextCount; k++)
					{
						TagText tagText = fashionUnlockRequire.TextList[k];
						write(tagText.Tag);
						write(tagText.Text);
					}
				}
			}
			// Img follows the whole requirement block, so a reader must consume every requirement
			// and its texts before it reaches this string.
			write(fashionSource.Img);
			if (fashionSource.GameValueList == null)
			{
				write(0);
			}
			else
			{
				int gameValueCount = fashionSource.GameValueList.Count;
				write(fashionSource.GameValueList.Count);
				for (int l = 0; l < gameValueCount; l++)
				{
					GameValue gameValue = fashionSource.GameValueList[l];
					// GameValue entries are a pair of integer type code and value.
					write((int)gameValue.Type);
					write(gameValue.Value);
				}
			}
			// A null FashionAppendixList writes 0 without a continue, because TextList must still
			// follow for this record.
			if (fashionSource.FashionAppendixList == null)
			{
				write(0);
			}
			else
			{
				int fashionAppendixCount = fashionSource.FashionAppendixList.Count;
				write(fashionSource.FashionAppendixList.Count);
				for (int m = 0; m < fashionAppendixCount; m++)
				{
					FashionAppendix fashionAppendix = fashionSource.FashionAppendixList[m];
					write(fashionAppendix.AppendixName);
					write(fashionAppendix.AppendixParam);
				}
			}
			if (fashionSource.TextList == null)
			{
				write(0);
				// Skipping the rest of the record is correct only while TextList stays the
				// record's last field; a field added after it would be missing from records with a
				// null TextList and would shift every later record.
				continue;
			}
			int textCount = fashionSource.TextList.Count;
			write(fashionSource.TextList.Count);
			for (int n = 0; n < textCount; n++)
			{
				TagText fashionText = fashionSource.TextList[n];
				write(fashionText.Tag);
				write(fashionText.Text);
			}
		}
		// pos marks the end of the written data, so the returned array holds exactly the encoded
		// bytes; an empty source list yields just the bytes of the single count.
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes feature records in the order SaveSource_FeatureSource writes them: version, ID,
	/// name, type, level, icon, then a counted tag/text list.
	/// </summary>
	public List<FeatureSource> LoadSource_FeatureSource(byte[] buf)
	{
		Reset();
		// The reader works directly on the caller's array rather than a copy, and pos is set to 0
		// so decoding starts at the leading record count.
		buff = buf;
		pos = 0;
		List<FeatureSource> list = new List<FeatureSource>();
		// This is the record count the matching Save method writes first; a value of 0 returns an
		// empty list.
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			FeatureSource item = null;
			FeatureSource featureSource = new FeatureSource();
			featureSource.SourceVersion = rint();
			featureSource.FeatureID = rint();
			featureSource.Name = rstring();
			// Casting an int to an enum does not check that it names a defined member, so
			// out-of-range stored values still load.
			featureSource.Type = (FeatureType)rint();
			featureSource.Level = rint();
			featureSource.Icon = rstring();
			// The list is created even when its count is 0, so loaded records never carry a null
			// TextList.
			featureSource.TextList = new List<TagText>();
			int textCount = rint();
			for (int j = 0; j < textCount; j++)
			{
				TagText item2 = null;
				// Object initializers run in source order, so Tag is read before Text, matching
				// the writer's Tag-then-Text order.
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				featureSource.TextList.Add(item2);
			}
			item = featureSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes feature records as a count followed by each record's scalars and its tag/text list,
	/// mirroring LoadSource_FeatureSource.
	/// </summary>
	public byte[] SaveSource_FeatureSource(List<FeatureSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			FeatureSource featureSource = sourcelist[i];
			write(featureSource.SourceVersion);
			write(featureSource.FeatureID);
			write(featureSource.Name);
			write((int)featureSource.Type);
			write(featureSource.Level);
			write(featureSource.Icon);
			if (featureSource.TextList == null)
			{
				write(0);
				// TextList is this record's last field, so writing 0 and moving to the next record
				// leaves nothing out.
				continue;
			}
			int textCount = featureSource.TextList.Count;
			write(featureSource.TextList.Count);
			for (int j = 0; j < textCount; j++)
			{
				TagText tagText = featureSource.TextList[j];
				write(tagText.Tag);
				write(tagText.Text);
			}
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes game value records: version, ID, name, a counted tag/text list, the integer type,
	/// then a counted list of redirections.
	/// </summary>
	public List<GameValueSource> LoadSource_GameValueSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<GameValueSource> list = new List<GameValueSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			GameValueSource item = null;
			GameValueSource gameValueSource = new GameValueSource();
			gameValueSource.SourceVersion = rint();
			gameValueSource.GameValueID = rint();
			gameValueSource.Name = rstring();
			gameValueSource.TextList = new List<TagText>();
			int textCount = rint();
			for (int j = 0; j < textCount; j++)
			{
				TagText item2 = null;
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				gameValueSource.TextList.Add(item2);
			}
			// Type sits between the two lists, so both the reader and SaveSource_GameValueSource
			// must keep it in this position.
			gameValueSource.Type = (GameValueType)rint();
			gameValueSource.FromList = new List<Redirection>();
			int fromCount = rint();
			for (int k = 0; k < fromCount; k++)
			{
				Redirection item3 = null;
				// Each redirection is an integer type code followed by an ID that is stored as a
				// string rather than an int.
				item3 = new Redirection
				{
					Type = (RedirectionType)rint(),
					ID = rstring()
				};
				gameValueSource.FromList.Add(item3);
			}
			item = gameValueSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes game value records in the layout LoadSource_GameValueSource reads.
	/// </summary>
	public byte[] SaveSource_GameValueSource(List<GameValueSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			GameValueSource gameValueSource = sourcelist[i];
			write(gameValueSource.SourceVersion);
			write(gameValueSource.GameValueID);
			write(gameValueSource.Name);
			if (gameValueSource.TextList == null)
			{
				write(0);
			}
			else
			{
				int textCount = gameValueSource.TextList.Count;
				write(gameValueSource.TextList.Count);
				for (int j = 0; j < textCount; j++)
				{
					TagText tagText = gameValueSource.TextList[j];
					write(tagText.Tag);
					write(tagText.Text);
				}
			}
			// Type is written whether or not TextList was null, so the 0 count written for a null
			// list is followed directly by this value.
			write((int)gameValueSource.Type);
			if (gameValueSource.FromList == null)
			{
				write(0);
				// FromList ends the record, so after writing its zero count the method moves
				// straight on to the next record.
				continue;
			}
			int fromCount = gameValueSource.FromList.Count;
			write(gameValueSource.FromList.Count);
			for (int k = 0; k < fromCount; k++)
			{
				Redirection redirection = gameValueSource.FromList[k];
				write((int)redirection.Type);
				write(redirection.ID);
			}
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes girl records: scalars, a counted tag/text list, a counted dialog list, and finally
	/// MobID.
	/// </summary>
	public List<GirlSource> LoadSource_GirlSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<GirlSource> list = new List<GirlSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			GirlSource item = null;
			GirlSource girlSource = new GirlSource();
			girlSource.SourceVersion = rint();
			girlSource.GirlID = rint();
			girlSource.Name = rstring();
			girlSource.TextList = new List<TagText>();
			int textCount = rint();
			for (int j = 0; j < textCount; j++)
			{
				TagText item2 = null;
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				girlSource.TextList.Add(item2);
			}
			girlSource.DialogList = new List<GirlDialog>();
			int dialogCount = rint();
			for (int k = 0; k < dialogCount; k++)
			{
				GirlDialog item3 = null;
				// A dialog is an integer trigger type followed by three strings, read in
				// initializer order: dialog, sound ID, param.
				item3 = new GirlDialog
				{
					Type = (DialogTriggerType)rint(),
					Dialog = rstring(),
					SoundID = rstring(),
					Param = rstring()
				};
				girlSource.DialogList.Add(item3);
			}
			// MobID comes after the whole dialog list, so it is read only once every dialog entry
			// has been consumed.
			girlSource.MobID = rint();
			item = girlSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes girl records in the layout LoadSource_GirlSource reads.
	/// </summary>
	public byte[] SaveSource_GirlSource(List<GirlSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			GirlSource girlSource = sourcelist[i];
			write(girlSource.SourceVersion);
			write(girlSource.GirlID);
			write(girlSource.Name);
			if (girlSource.TextList == null)
			{
				write(0);
			}
			else
			{
				int textCount = girlSource.TextList.Count;
				write(girlSource.TextList.Count);
				for (int j = 0; j < textCount; j++)
				{
					TagText tagText = girlSource.TextList[j];
					write(tagText.Tag);
					write(tagText.Text);
				}
			}
			// Unlike lists in last position, a null DialogList writes 0 without skipping the rest
			// of the record, because MobID still has to follow.
			if (girlSource.DialogList == null)
			{
				write(0);
			}
			else
			{
				int dialogCount = girlSource.DialogList.Count;
				write(girlSource.DialogList.Count);
				for (int k = 0; k < dialogCount; k++)
				{
					GirlDialog girlDialog = girlSource.DialogList[k];
					write((int)girlDialog.Type);
					write(girlDialog.Dialog);
					write(girlDialog.SoundID);
					write(girlDialog.Param);
				}
			}
			// The trailing MobID is written for every record, including those whose lists were
			// null.
			write(girlSource.MobID);
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes guild technology records. Each record holds a tag/text list, a base role ID, and a
	/// list of level configs, each config with its own attribute table. Four scalars close the
	/// record.
	/// </summary>
	public List<GuildTechnologySource> LoadSource_GuildTechnologySource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<GuildTechnologySource> list = new List<GuildTechnologySource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			GuildTechnologySource item = null;
			GuildTechnologySource guildTechnologySource = new GuildTechnologySource();
			guildTechnologySource.SourceVersion = rint();
			guildTechnologySource.GuidTechnologyID = rint();
			guildTechnologySource.Name = rstring();
			guildTechnologySource.TextList = new List<TagText>();
			int textCount = rint();
			for (int j = 0; j < textCount; j++)
			{
				TagText item2 = null;
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				guildTechnologySource.TextList.Add(item2);
			}
			guildTechnologySource.BasicRoleID = rint();
			// Level configs nest a second counted list: a record with 2 levels of 3 attributes
			// reads 2, then level, costs, 3 and three attributes, then the same for the second
			// level.
			guildTechnologySource.LevelConfigList = new List<GuildTechnologyConfig>();
			int levelConfigCount = rint();
			for (int k = 0; k < levelConfigCount; k++)
			{
				GuildTechnologyConfig item3 = null;
				GuildTechnologyConfig guildTechnologyConfig = new GuildTechnologyConfig();
				guildTechnologyConfig.Level = rint();
				guildTechnologyConfig.CostGuildPoint = rint();
				guildTechnologyConfig.CostMoney = rint();
				guildTechnologyConfig.AttributeTable = new List<AttributeValue>();
				int attributeCount = rint();
				for (int l = 0; l < attributeCount; l++)
				{
					AttributeValue item4 = null;
					// An attribute is read as an integer type, two doubles for value and
					// percentage value, and an integer flag, in that order.
					item4 = new AttributeValue
					{
						Type = (AttributeType)rint(),
						Value = rdouble(),
						PercentageValue = rdouble(),
						Flag = rint()
					};
					guildTechnologyConfig.AttributeTable.Add(item4);
				}
				item3 = guildTechnologyConfig;
				guildTechnologySource.LevelConfigList.Add(item3);
			}
			// These four scalars follow the entire level-config block, so they are read only after
			// every attribute of every level has been consumed.
			guildTechnologySource.Icon = rstring();
			guildTechnologySource.MaxLevel = rint();
			guildTechnologySource.RequireGuildTechnologyID = rint();
			guildTechnologySource.RequireGuildTechnologyLevel = rint();
			item = guildTechnologySource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes guild technology records in the layout LoadSource_GuildTechnologySource reads.
	/// </summary>
	public byte[] SaveSource_GuildTechnologySource(List<GuildTechnologySource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			GuildTechnologySource guildTechnologySource = sourcelist[i];
			write(guildTechnologySource.SourceVersion);
			write(guildTechnologySource.GuidTechnologyID);
			write(guildTechnologySource.Name);
			if (guildTechnologySource.TextList == null)
			{
				write(0);
			}
			else
			{
				int textCount = guildTechnologySource.TextList.Count;
				write(guildTechnologySource.TextList.Count);
				for (int j = 0; j < textCount; j++)
				{
					TagText tagText = guildTechnologySource.TextList[j];
					write(tagText.Tag);
					write(tagText.Text);
				}
			}
			write(guildTechnologySource.BasicRoleID);
			if (guildTechnologySource.LevelConfigList == null)
			{
				write(0);
			}
			else
			{
				int levelConfigCount = guildTechnologySource.LevelConfigList.Count;
				write(guildTechnologySource.LevelConfigList.Count);
				for (int k = 0; k < levelConfigCount; k++)
				{
					GuildTechnologyConfig guildTechnologyConfig = guildTechnologySource.LevelConfigList[k];
					write(guildTechnologyConfig.Level);
					write(guildTechnologyConfig.CostGuildPoint);
					write(guildTechnologyConfig.CostMoney);
					// This continue moves on to the next level config only, which works because
					// AttributeTable is a config's last field; the record's Icon and later scalars
					// are still written after the loop.
					if (guildTechnologyConfig.AttributeTable == null)
					{
						write(0);
						continue;
					}
					int attributeCount = guildTechnologyConfig.AttributeTable.Count;
					write(guildTechnologyConfig.AttributeTable.Count);
					for (int l = 0; l < attributeCount; l++)
					{
						AttributeValue attributeValue = guildTechnologyConfig.AttributeTable[l];
						write((int)attributeValue.Type);
						// Value and PercentageValue go through the double overload of write,
						// matching rdouble on the reading side.
						write(attributeValue.Value);
						write(attributeValue.PercentageValue);
						write(attributeValue.Flag);
					}
				}
			}
			// The four closing scalars are written for every record, whatever the state of its
			// lists.
			write(guildTechnologySource.Icon);
			write(guildTechnologySource.MaxLevel);
			write(guildTechnologySource.RequireGuildTechnologyID);
			write(guildTechnologySource.RequireGuildTechnologyLevel);
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes hero recipe records: version, ID, name, target hero and level, then a counted list
	/// of hero requirements.
	/// </summary>
	public List<HeroRecipeSource> LoadSource_HeroRecipeSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<HeroRecipeSource> list = new List<HeroRecipeSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			HeroRecipeSource item = null;
			HeroRecipeSource heroRecipeSource = new HeroRecipeSource();
			heroRecipeSource.SourceVersion = rint();
			heroRecipeSource.HeroRecipeID = rint();
			heroRecipeSource.Name = rstring();
			heroRecipeSource.TargetHeroID = rint();
			heroRecipeSource.TargetHeroLevel = rint();
			heroRecipeSource.HeroRequireList = new List<HeroRequireConfig>();
			int heroRequireCount = rint();
			for (int j = 0; j < heroRequireCount; j++)
			{
				HeroRequireConfig item2 = null;
				// Each requirement is an integer type code, three integers and a trailing bool,
				// read in initializer order.
				item2 = new HeroRequireConfig
				{
					Type = (HeroRequireConfigType)rint(),
					ID = rint(),
					StarLevel = rint(),
					Number = rint(),
					IsSelfHero = rbool()
				};
				heroRecipeSource.HeroRequireList.Add(item2);
			}
			item = heroRecipeSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes hero recipe records in the layout LoadSource_HeroRecipeSource reads.
	/// </summary>
	public byte[] SaveSource_HeroRecipeSource(List<HeroRecipeSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			HeroRecipeSource heroRecipeSource = sourcelist[i];
			write(heroRecipeSource.SourceVersion);
			write(heroRecipeSource.HeroRecipeID);
			write(heroRecipeSource.Name);
			write(heroRecipeSource.TargetHeroID);
			write(heroRecipeSource.TargetHeroLevel);
			if (heroRecipeSource.HeroRequireList == null)
			{
				write(0);
				// HeroRequireList is the record's last field, so a null list needs only its zero
				// count.
				continue;
			}
			int heroRequireCount = heroRecipeSource.HeroRequireList.Count;
			write(heroRecipeSource.HeroRequireList.Count);
			for (int j = 0; j < heroRequireCount; j++)
			{
				HeroRequireConfig heroRequireConfig = heroRecipeSource.HeroRequireList[j];
				write((int)heroRequireConfig.Type);
				write(heroRequireConfig.ID);
				write(heroRequireConfig.StarLevel);
				write(heroRequireConfig.Number);
				// IsSelfHero goes through the bool overload of write, which rbool must read back.
				write(heroRequireConfig.IsSelfHero);
			}
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes hero records, the longest layout in this class. After the scalars it reads texts,
	/// gender and star level, abilities, wiki path, traits, fashion IDs, avatar and fighting
	/// values, feature IDs, show-image flag and root ID, star images and an attribute table.
	/// </summary>
	public List<HeroSource> LoadSource_HeroSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<HeroSource> list = new List<HeroSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			HeroSource item = null;
			HeroSource heroSource = new HeroSource();
			heroSource.SourceVersion = rint();
			heroSource.HeroID = rint();
			heroSource.Name = rstring();
			heroSource.MobID = rint();
			heroSource.TextList = new List<TagText>();
			int textCount = rint();
			for (int j = 0; j < textCount; j++)
			{
				TagText item2 = null;
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				heroSource.TextList.Add(item2);
			}
			heroSource.Gender = (Gender)rint();
			heroSource.InitialStarLevel = rint();
			heroSource.RoleAbilityList = new List<RoleAbility>();
			int roleAbilityCount = rint();
			for (int k = 0; k < roleAbilityCount; k++)
			{
				RoleAbility item3 = null;
				item3 = new RoleAbility
				{
					AbilityID = rint(),
					LearnType = (AbilityLearnType)rint()
				};
				heroSource.RoleAbilityList.Add(item3);
			}
			heroSource.WikiPath = rstring();
			heroSource.TraitList = new List<HeroTrait>();
			int traitCount = rint();
			for (int l = 0; l < traitCount; l++)
			{
				HeroTrait item4 = null;
				item4 = new HeroTrait
				{
					TraitText = rstring(),
					Score = rint()
				};
				heroSource.TraitList.Add(item4);
			}
			// FashionList and FeatureList are plain integer lists, stored as a count followed by
			// that many ints.
			heroSource.FashionList = new List<int>();
			int fashionCount = rint();
			for (int m = 0; m < fashionCount; m++)
			{
				heroSource.FashionList.Add(rint());
			}
			heroSource.AvatarID = rint();
			heroSource.BaseFighting = rint();
			heroSource.FeatureList = new List<int>();
			int featureCount = rint();
			for (int n = 0; n < featureCount; n++)
			{
				heroSource.FeatureList.Add(rint());
			}
			// ShowImg and RootID sit between the feature and star-image lists, so their position
			// must match SaveSource_HeroSource exactly.
			heroSource.ShowImg = rbool();
			heroSource.RootID = rint();
			heroSource.StarImageList = new List<HeroStarImage>();
			int starImageCount = rint();
			for (int starImageIndex = 0; starImageIndex < starImageCount; starImageIndex++)
			{
				HeroStarImage item5 = null;
				item5 = new HeroStarImage
				{
					Star = rint(),
					Image = rstring()
				};
				heroSource.StarImageList.Add(item5);
			}
			// The attribute table is the last field of a hero record and uses the same four-value
			// layout as guild technology attributes.
			heroSource.AttributeTable = new List<AttributeValue>();
			int attributeCount = rint();
			for (int attributeIndex = 0; attributeIndex < attributeCount; attributeIndex++)
			{
				AttributeValue item6 = null;
				item6 = new AttributeValue
				{
					Type = (AttributeType)rint(),
					Value = rdouble(),
					PercentageValue = rdouble(),
					Flag = rint()
				};
				heroSource.AttributeTable.Add(item6);
			}
			item = heroSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes hero records in the layout LoadSource_HeroSource reads.
	/// </summary>
	public byte[] SaveSource_HeroSource(List<HeroSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			HeroSource heroSource = sourcelist[i];
			write(heroSource.SourceVersion);
			write(heroSource.HeroID);
			write(heroSource.Name);
			write(heroSource.MobID);
			if (heroSource.TextList == null)
			{
				write(0);
			}
			else
			{
				int textCount = heroSource.TextList.Count;
				write(heroSource.TextList.Count);
				for (int j = 0; j < textCount; j++)
				{
					TagText tagText = heroSource.TextList[j];
					write(tagText.Tag);
					write(tagText.Text);
				}
			}
			write((int)heroSource.Gender);
			write(heroSource.InitialStarLevel);
			// Each role ability is written as its ability ID followed by the integer learn type.
			if (heroSource.RoleAbilityList == null)
			{
				write(0);
			}
			else
			{
				int roleAbilityCount = heroSource.RoleAbilityList.Count;
				write(heroSource.RoleAbilityList.Count);
				for (int k = 0; k < roleAbilityCount; k++)
				{
					RoleAbility roleAbility = heroSource.RoleAbilityList[k];
					write(roleAbility.AbilityID);
					write((int)roleAbility.LearnType);
				}
			}
			write(heroSource.WikiPath);
			if (heroSource.TraitList == null)
			{
				write(0);
			}
			else
			{
				int traitCount = heroSource.TraitList.Count;
				write(heroSource.TraitList.Count);
				for (int l = 0; l < traitCount; l++)
				{
					HeroTrait heroTrait = heroSource.TraitList[l];
					write(heroTrait.TraitText);
					write(heroTrait.Score);
				}
			}
			// Integer lists write their count and then each element, with no per-element framing.
			if (heroSource.FashionList == null)
			{
				write(0);
			}
			else
			{
				int fashionCount = heroSource.FashionList.Count;
				write(heroSource.FashionList.Count);
				for (int m = 0; m < fashionCount; m++)
				{
					write(heroSource.FashionList[m]);
				}
			}
			write(heroSource.AvatarID);
			write(heroSource.BaseFighting);
			if (heroSource.FeatureList == null)
			{
				write(0);
			}
			else
			{
				int featureCount = heroSource.FeatureList.Count;
				write(heroSource.FeatureList.Count);
				for (int n = 0; n < featureCount; n++)
				{
					write(heroSource.FeatureList[n]);
				}
			}
			// ShowImg uses the bool overload of write, which must stay paired with rbool in the
			// loader.
			write(heroSource.ShowImg);
			write(heroSource.RootID);
			if (heroSource.StarImageList == null)
			{
				write(0);
			}
			else
			{
				int starImageCount = heroSource.StarImageList.Count;
				write(heroSource.StarImageList.Count);
				for (int starImageIndex = 0; starImageIndex < starImageCount; starImageIndex++)
				{
					HeroStarImage heroStarImage = heroSource.StarImageList[starImageIndex];
					write(heroStarImage.Star);
					write(heroStarImage.Image);
				}
			}
			// AttributeTable closes the record, so a null table writes 0 and moves straight on to
			// the next hero.
			if (heroSource.AttributeTable == null)
			{
				write(0);
				continue;
			}
			int attributeCount = heroSource.AttributeTable.Count;
			write(heroSource.AttributeTable.Count);
			for (int attributeIndex = 0; attributeIndex < attributeCount; attributeIndex++)
			{
				AttributeValue attributeValue = heroSource.AttributeTable[attributeIndex];
				write((int)attributeValue.Type);
				write(attributeValue.Value);
				write(attributeValue.PercentageValue);
				write(attributeValue.Flag);
			}
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes item drop group records: version, group ID, name, then a counted list of drops.
	/// </summary>
	public List<ItemDropGroupSource> LoadSource_ItemDropGroupSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<ItemDropGroupSource> list = new List<ItemDropGroupSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			ItemDropGroupSource item = null;
			ItemDropGroupSource itemDropGroupSource = new ItemDropGroupSource();
			itemDropGroupSource.SourceVersion = rint();
			itemDropGroupSource.ItemDropGroupID = rint();
			itemDropGroupSource.Name = rstring();
			itemDropGroupSource.DropList = new List<ItemDrop>();
			int dropCount = rint();
			for (int j = 0; j < dropCount; j++)
			{
				ItemDrop item2 = null;
				// A drop reads five integers, a string Var, then ChanceModifier, so the string in
				// the middle must stay in sync with the writer.
				item2 = new ItemDrop
				{
					ItemID = rint(),
					ItemDropGroupID = rint(),
					MinNumber = rint(),
					MaxNumber = rint(),
					Chance = rint(),
					Var = rstring(),
					ChanceModifier = rint()
				};
				itemDropGroupSource.DropList.Add(item2);
			}
			item = itemDropGroupSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes item drop group records in the layout LoadSource_ItemDropGroupSource reads.
	/// </summary>
	public byte[] SaveSource_ItemDropGroupSource(List<ItemDropGroupSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			ItemDropGroupSource itemDropGroupSource = sourcelist[i];
			write(itemDropGroupSource.SourceVersion);
			write(itemDropGroupSource.ItemDropGroupID);
			write(itemDropGroupSource.Name);
			if (itemDropGroupSource.DropList == null)
			{
				write(0);
				// DropList is the group's only list and its last field, so a null list ends the
				// record at its zero count.
				continue;
			}
			int dropCount = itemDropGroupSource.DropList.Count;
			write(itemDropGroupSource.DropList.Count);
			for (int j = 0; j < dropCount; j++)
			{
				ItemDrop itemDrop = itemDropGroupSource.DropList[j];
				write(itemDrop.ItemID);
				write(itemDrop.ItemDropGroupID);
				write(itemDrop.MinNumber);
				write(itemDrop.MaxNumber);
				write(itemDrop.Chance);
				// Var is written between Chance and ChanceModifier, the only string inside a drop
				// entry.
				write(itemDrop.Var);
				write(itemDrop.ChanceModifier);
			}
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes item records. After the scalars it reads texts, icon, redirections, rarity through
	/// type, an inline effect block, materials, and then a run of thirteen trailing scalars.
	/// </summary>
	public List<ItemSource> LoadSource_ItemSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<ItemSource> list = new List<ItemSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			ItemSource item = null;
			ItemSource itemSource = new ItemSource();
			itemSource.SourceVersion = rint();
			itemSource.ItemID = rint();
			itemSource.Name = rstring();
			itemSource.TextList = new List<TagText>();
			int textCount = rint();
			TagText item2;
			for (int j = 0; j < textCount; j++)
			{
				item2 = null;
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				itemSource.TextList.Add(item2);
			}
			itemSource.Icon = rstring();
			itemSource.FromList = new List<Redirection>();
			int fromCount = rint();
			Redirection item3;
			for (int k = 0; k < fromCount; k++)
			{
				item3 = null;
				item3 = new Redirection
				{
					Type = (RedirectionType)rint(),
					ID = rstring()
				};
				itemSource.FromList.Add(item3);
			}
			itemSource.Rarity = (Rarity)rint();
			itemSource.Price = rint();
			itemSource.IsConsumable = rbool();
			itemSource.RequireLevel = rint();
			itemSource.Type = (ItemType)rint();
			// Effect is always rebuilt as a new GameEffect holding its own counted string list, so
			// loaded items never have a null Effect.
			GameEffect gameEffect = new GameEffect();
			gameEffect.Group = rint();
			gameEffect.Order = rint();
			gameEffect.EffectID = rint();
			gameEffect.EffectValues = new List<string>();
			int effectValueCount = rint();
			for (int l = 0; l < effectValueCount; l++)
			{
				gameEffect.EffectValues.Add(rstring());
			}
			itemSource.Effect = gameEffect;
			itemSource.MaterialList = new List<MaterialItem>();
			int materialCount = rint();
			MaterialItem item4;
			for (int m = 0; m < materialCount; m++)
			{
				item4 = null;
				// A material is an item ID, a number and an integer value type, read in that
				// order.
				item4 = new MaterialItem
				{
					ItemID = rint(),
					Number = rint(),
					ValueType = (GameValueType)rint()
				};
				itemSource.MaterialList.Add(item4);
			}
			// The trailing scalars must be read in exactly this order; the last one,
			// IsLimitLadderRequire, is a bool read with rbool.
			itemSource.HeroID = rint();
			itemSource.PetID = rint();
			itemSource.RelatedValue = rint();
			itemSource.AvatarID = rint();
			itemSource.OrderValue1 = rint();
			itemSource.OrderValue2 = rint();
			itemSource.MoJingID = rint();
			itemSource.AbilityID = rint();
			itemSource.FashionID = rint();
			itemSource.GameValueType = (GameValueType)rint();
			itemSource.CollectionID = rint();
			itemSource.EquipID = rint();
			itemSource.IsLimitLadderRequire = rbool();
			item = itemSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes item records in the layout LoadSource_ItemSource reads.
	/// </summary>
	public byte[] SaveSource_ItemSource(List<ItemSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			ItemSource itemSource = sourcelist[i];
			write(itemSource.SourceVersion);
			write(itemSource.ItemID);
			write(itemSource.Name);
			if (itemSource.TextList == null)
			{
				write(0);
			}
			else
			{
				int textCount = itemSource.TextList.Count;
				write(itemSource.TextList.Count);
				for (int j = 0; j < textCount; j++)
				{
					TagText tagText = itemSource.TextList[j];
					write(tagText.Tag);
					write(tagText.Text);
				}
			}
			write(itemSource.Icon);
			if (itemSource.FromList == null)
			{
				write(0);
			}
			else
			{
				int fromCount = itemSource.FromList.Count;
				write(itemSource.FromList.Count);
				for (int k = 0; k < fromCount; k++)
				{
					Redirection redirection = itemSource.FromList[k];
					write((int)redirection.Type);
					write(redirection.ID);
				}
			}
			write((int)itemSource.Rarity);
			write(itemSource.Price);
			write(itemSource.IsConsumable);
			write(itemSource.RequireLevel);
			write((int)itemSource.Type);
			// Effect's fields are written with no null check, so each item passed in must have a
			// non-null Effect, unlike its lists, which may be null.
			write(itemSource.Effect.Group);
			write(itemSource.Effect.Order);
			write(itemSource.Effect.EffectID);
			// A null EffectValues list writes 0 and falls through, since materials and the
			// trailing scalars still follow.
			if (itemSource.Effect.EffectValues == null)
			{
				write(0);
			}
			else
			{
				int effectValueCount = itemSource.Effect.EffectValues.Count;
				write(itemSource.Effect.EffectValues.Count);
				for (int l = 0; l < effectValueCount; l++)
				{
					write(itemSource.Effect.EffectValues[l]);
				}
			}
			if (itemSource.MaterialList == null)
			{
				write(0);
			}
			else
			{
				int materialCount = itemSource.MaterialList.Count;
				write(itemSource.MaterialList.Count);
				for (int m = 0; m < materialCount; m++)
				{
					MaterialItem materialItem = itemSource.MaterialList[m];
					write(materialItem.ItemID);
					write(materialItem.Number);
					write((int)materialItem.ValueType);
				}
			}
			write(itemSource.HeroID);
			write(itemSource.PetID);
			write(itemSource.RelatedValue);
			write(itemSource.AvatarID);
			write(itemSource.OrderValue1);
			write(itemSource.OrderValue2);
			write(itemSource.MoJingID);
			write(itemSource.AbilityID);
			write(itemSource.FashionID);
			// GameValueType is a second enum field, separate from Type, and is also stored as its
			// integer value.
			write((int)itemSource.GameValueType);
			write(itemSource.CollectionID);
			write(itemSource.EquipID);
			write(itemSource.IsLimitLadderRequire);
		}
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes level investment records: scalars, a counted tag/text list, then a counted list of
	/// reward configs.
	/// </summary>
	public List<LevelInvestmentSource> LoadSource_LevelInvestmentSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<LevelInvestmentSource> list = new List<LevelInvestmentSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			LevelInvestmentSource item = null;
			LevelInvestmentSource levelInvestmentSource = new LevelInvestmentSource();
			levelInvestmentSource.SourceVersion = rint();
			levelInvestmentSource.LevelInvestmentID = rint();
			levelInvestmentSource.Name = rstring();
			levelInvestmentSource.TextList = new List<TagText>();
			int textCount = rint();
			for (int j = 0; j < textCount; j++)
			{
				TagText item2 = null;
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				levelInvestmentSource.TextList.Add(item2);
			}
			levelInvestmentSource.RewardList = new List<ValueRewardConfig>();
			int rewardCount = rint();
			for (int k = 0; k < rewardCount; k++)
			{
				ValueRewardConfig item3 = null;
				// Each reward config is three integers read as Order, RewardID and Value.
				item3 = new ValueRewardConfig
				{
					Order = rint(),
					RewardID = rint(),
					Value = rint()
				};
				levelInvestmentSource.RewardList.Add(item3);
			}
			item = levelInvestmentSource;
			list.Add(item);
		}
		return list;
	}

	/// <summary>
	/// Encodes level investment records in the layout LoadSource_LevelInvestmentSource reads.
	/// </summary>
	public byte[] SaveSource_LevelInvestmentSource(List<LevelInvestmentSource> sourcelist)
	{
		Reset();
		buff = new byte[12582912];
		int count = sourcelist.Count;
		write(count);
		for (int i = 0; i < count; i++)
		{
			LevelInvestmentSource levelInvestmentSource = sourcelist[i];
			write(levelInvestmentSource.SourceVersion);
			write(levelInvestmentSource.LevelInvestmentID);
			write(levelInvestmentSource.Name);
			if (levelInvestmentSource.TextList == null)
			{
				write(0);
			}
			else
			{
				int textCount = levelInvestmentSource.TextList.Count;
				write(levelInvestmentSource.TextList.Count);
				for (int j = 0; j < textCount; j++)
				{
					TagText tagText = levelInvestmentSource.TextList[j];
					write(tagText.Tag);
					write(tagText.Text);
				}
			}
			if (levelInvestmentSource.RewardList == null)
			{
				write(0);
				// RewardList is the record's last field, so a null list ends the record at its
				// zero count.
				continue;
			}
			int rewardCount = levelInvestmentSource.RewardList.Count;
			write(levelInvestmentSource.RewardList.Count);
			for (int k = 0; k < rewardCount; k++)
			{
				ValueRewardConfig valueRewardConfig = levelInvestmentSource.RewardList[k];
				write(valueRewardConfig.Order);
				write(valueRewardConfig.RewardID);
				write(valueRewardConfig.Value);
			}
		}
		// The output is trimmed to pos the same way as in the other Save methods.
		byte[] array = new byte[pos];
		Buffer.BlockCopy(buff, 0, array, 0, pos);
		return array;
	}

	/// <summary>
	/// Decodes loading tip records: version, ID, name, a counted tag/text list, then unlock, image
	/// and first-time display settings, hero and fashion IDs, and a closing CheckEnable flag.
	/// </summary>
	public List<LoadingTipSource> LoadSource_LoadingTipSource(byte[] buf)
	{
		Reset();
		buff = buf;
		pos = 0;
		List<LoadingTipSource> list = new List<LoadingTipSource>();
		int count = rint();
		for (int i = 0; i < count; i++)
		{
			LoadingTipSource item = null;
			LoadingTipSource loadingTipSource = new LoadingTipSource();
			loadingTipSource.SourceVersion = rint();
			loadingTipSource.LoadingTipID = rint();
			loadingTipSource.Name = rstring();
			loadingTipSource.TextList = new List<TagText>();
			int textCount = rint();
			for (int j = 0; j < textCount; j++)
			{
				TagText item2 = null;
				item2 = new TagText
				{
					Tag = rstring(),
					Text = rstring()
				};
				loadingTipSource.TextList.Add(item2);
			}
			loadingTipSource.UnlockCampaign = rint();
			loadingTipSource.UnlockQuest = rint();
			loadingTipSource.ImgName = rstring();
			loadingTipSource.ShowFirstTimeBattleID = rint();
			loadingTipSource.ShowFirstTimeZoneID = rint();
			// The stored integer is cast to SystemType without any check that it names a defined
			// member.
			loadingTipSource.ShowFirstTimeFuncionOpen = (SystemType)rint();
			loadingTipSource.HeroID = rint();
			loadingTipSource.FashionID = rint();
			// CheckEnable is the record's last field and is read as a bool, so the writer must end
			// each record with the matching bool.
			loadingTipSource.CheckEnable = rbool();
			item = loadingTipSource;
			list.Add(item);
		}
		return list;
	}
}
