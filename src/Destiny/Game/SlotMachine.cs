/*
 * Holds a slot machine's item pool and its next free refresh time as protobuf messages. Each item
 * looks up its config through SourceCache and can be turned into an Item with its count.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class SlotMachine
	{
		/// <summary>
		/// Tag numbers fix the wire layout, not declaration order, so ItemList keeps tag 2 even
		/// though it is declared first.
		/// </summary>
		[ProtoMember(2)]
		public List<SlotMachineItem> ItemList = new List<SlotMachineItem>();

		[ProtoMember(1)]
		public DateTime NextFreeRefreshTime;

		public bool IsEmpty
		{
			get
			{
				return this.ItemList.Count == 0;
			}
		}
	}

	[ProtoContract]
	public class SlotMachineItem
	{
		[ProtoMember(1)]
		public int ItemID { get; set; }

		[ProtoMember(2)]
		public int Number { get; set; }

		[ProtoMember(3)]
		public int Chance { get; set; }

		[ProtoMember(4)]
		public int ShowChance { get; set; }

		[ProtoMember(5)]
		public int LimitTimes { get; set; }

		public ItemSource Data
		{
			get
			{
				return Framework.SourceCache<ItemSource>.GetSource(this.ItemID);
			}
		}

		public Item ToItem()
		{
			return new Item(this.ItemID, this.Number);
		}
	}
}
