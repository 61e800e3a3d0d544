/*
 * Protobuf record pairing a collection ID with a date.
 */
using System;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class Collection
	{
		[ProtoMember(1)]
		public int CollectionID;
		[ProtoMember(2)]
		public DateTime Date;

		public Collection()
		{
		}

	}
}
