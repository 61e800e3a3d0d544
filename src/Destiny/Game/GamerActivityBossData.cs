/*
 * Protobuf state for activity bosses: the activity Guid, the Guids of finished bosses and a
 * Guid-to-Guid table, which Reset replaces with an empty Guid and new empty lists.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Destiny.Game
{
	[ProtoContract]
	public class GamerActivityBossData
	{
		public void Reset()
		{
			this.ActivityID = Guid.Empty;
			this.FinishBossList = new List<Guid>();
			this.BossIDTable = new List<GuidIDTable>();
		}

		[ProtoMember(1)]
		public Guid ActivityID;

		[ProtoMember(2)]
		public List<Guid> FinishBossList = new List<Guid>();

		[ProtoMember(3)]
		public List<GuidIDTable> BossIDTable = new List<GuidIDTable>();
	}
}
