/*
 * Protobuf record of an inventory item: an ID, a count and an enable time, plus client-side flags.
 * Its derived properties resolve ItemID through SourceCache<ItemSource> on every access. For hero
 * fragments they parse numbers out of the item's effect values, with different index layouts for
 * effect IDs 21 and 22.
 */
using System;
using ProtoBuf;
using Destiny.Framework;

namespace Destiny.Game
{
	[ProtoContract]
	public class Item : IRewardObject
	{
		[ProtoMember(1)]
		public int ItemID;
		[ProtoMember(2)]
		public int Number;
		[ProtoMember(3)]
		public DateTime EnableUseTime { get; set; }

		/// <summary>
		/// isNew, IsSelected, isNewHero and uniqueID carry no ProtoMember tag, so protobuf-net
		/// neither writes nor restores them.
		/// </summary>
		public bool isNew;

		public bool IsSelected;

		public bool isNewHero;

		public Guid uniqueID;

		public Item()
		{
		}

		public Item(int itemID, int number = 1)
		{
			ItemID = itemID;
			Number = number;
		}

		/// <summary>
		/// A null source leaves ItemID at 0, but Number is still set.
		/// </summary>
		public Item(ItemSource item, int number = 1)
		{
			if (item != null)
				ItemID = item.ItemID;
			Number = number;
		}

		/// <summary>
		/// Not cached; each access is a fresh SourceCache lookup, so callers that read it
		/// repeatedly repeat the lookup.
		/// </summary>
		public ItemSource Data
		{
			get
			{
				return SourceCache<ItemSource>.GetSource(ItemID);
			}
		}

		public bool IsEquip
		{
			get
			{
				return Data != null && Data.EquipID != 0;
			}
		}

		public bool IsHeroFragment
		{
			get
			{
				return Data != null && Data.Type == ItemType.HeroFragment;
			}
		}

		/// <summary>
		/// For effect 21 or 22 the count is parsed from EffectValues index 1; int.Parse throws if
		/// that entry is not numeric.
		/// </summary>
		public int MaxFragment 
		{
			get
			{
				if (Data.Type != ItemType.HeroFragment)
				{
					return 0;
				}
				else if (Data.Effect.EffectID == 21)
				{
					return int.Parse(Data.Effect.EffectValues.Get(1));
				}
				else if (Data.Effect.EffectID == 22)
				{
					return int.Parse(Data.Effect.EffectValues.Get(1));
				}
				else
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Effect 21 resolves the camp through FragmentHero's MobData, returning 0 if no hero is
		/// found; effect 22 parses the camp directly from index 0.
		/// </summary>
		public int FragmentHeroCamp
		{
			get
			{
				if (Data.Type != ItemType.HeroFragment)
				{
					return 0;
				}
				else if (Data.Effect.EffectID == 21)
				{
					if (FragmentHero == null)
						return 0;
					return FragmentHero.MobData.CampID;
				}
				else if (Data.Effect.EffectID == 22)
				{
					return int.Parse(Data.Effect.EffectValues.Get(0));
				}
				else
				{
					return 0;
				}
			}
		}

		public int FragmentHeroStar
		{
			get
			{
				if (Data.Type != ItemType.HeroFragment)
				{
					return 0;
				}
				else if (Data.Effect.EffectID == 21)
				{
					return int.Parse(Data.Effect.EffectValues.Get(2));
				}
				else if (Data.Effect.EffectID == 22)
				{
					return int.Parse(Data.Effect.EffectValues.Get(2));
				}
				else
				{
					return 0;
				}
			}
		}
		
		/// <summary>
		/// Effect 21 treats index 0 as an item ID, looks up that item's HeroID and then the
		/// HeroSource. Every other case looks up hero source 0.
		/// </summary>
		public HeroSource FragmentHero
		{
			get
			{
				int sourceID = 0;
				if (Data.Type != ItemType.HeroFragment)
				{
					sourceID = 0;
				}
				else if (Data.Effect.EffectID == 21)
				{
					var source = SourceCache<ItemSource>.GetSource(int.Parse(Data.Effect.EffectValues.Get(0)));
					sourceID = source != null? source.HeroID : 0;
				}
				else if (Data.Effect.EffectID == 22)
				{
					sourceID = 0;
				}
				else
				{
					sourceID = 0;
				}

				return SourceCache<HeroSource>.GetSource(sourceID);
			}
		}

		public Rarity MRarity
		{
			get
			{
				if (Data != null)
				{
					return Data.Rarity;
				}
				return Rarity.Unknown;
			}
			set
			{

			}
		}
	}
}
