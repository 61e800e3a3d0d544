/*
 * Protobuf-net message types for leaderboards: one ILadder entry class per board, the display
 * payloads those entries carry, and a generic cache wrapper. The entry classes share Key, Rank,
 * PreviousRank and CompareValue under tags 1 to 4. They then add board-specific fields such as
 * SourceID, a score or a display object. Where a class has a Type getter, it is computed and
 * returns a fixed LadderType, so the board kind is not written to the wire. LadderCacheData<T>
 * groups a list of one entry class with its board type and two timestamps.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace Destiny.Game
{
	/// <summary>
	/// Its layout is the one ItemCollectLadder and FirstCompleteTownLadder repeat: Level at tag 5,
	/// Display at 6, SourceID at 7.
	/// </summary>
	[ProtoContract]
	public class LevelLadder:ILadder
	{
		/// <summary>
		/// protobuf-net matches members by tag number, so renumbering any ProtoMember here breaks
		/// reading data that was already serialized.
		/// </summary>
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int Level { get; set; }
		[ProtoMember(6)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(7)]
		public int SourceID { get; set; }
		/// <summary>
		/// Not a ProtoMember, so deserialization never sets it; the class alone decides the board
		/// type.
		/// </summary>
		public LadderType Type
		{
			get
			{
				return LadderType.Level;
			}
		}
	}

	/// <summary>
	/// Same layout as LevelLadder, except that tag 5 holds Fighting instead of Level.
	/// </summary>
	[ProtoContract]
	public class FightingLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int Fighting { get; set; }
		[ProtoMember(6)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(7)]
		public int SourceID { get; set; }
		public LadderType Type
		{
			get
			{
				return LadderType.Fighting;
			}
		}
	}

	/// <summary>
	/// Display sits at tag 5 and SourceID at 6 here, the reverse of several other entries; tag
	/// numbers are scoped per class, so they need not match across boards.
	/// </summary>
	[ProtoContract]
	public class MiJingLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		[ProtoMember(7)]
		public int DiffcultyLevel{ get; set; }
		[ProtoMember(8)]
		public int Score{ get; set; }

		public LadderType Type
		{
			get
			{
				return LadderType.MiJing;
			}
		}
	}

	/// <summary>
	/// Like MiJingLadder without DiffcultyLevel: Display 5, SourceID 6, Score 7.
	/// </summary>
	[ProtoContract]
	public class RankingMatchLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		[ProtoMember(7)]
		public int Score{ get; set; }

		public LadderType Type
		{
			get
			{
				return LadderType.RankingMatch;
			}
		}
	}

	/// <summary>
	/// The display object here is the public field ArenaGamer rather than a Display property.
	/// </summary>
	[ProtoContract]
	public class ArenaLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		/// <summary>
		/// Declared ahead of tag 5; protobuf-net orders members by tag number, so the declaration
		/// order has no effect on the encoding.
		/// </summary>
		[ProtoMember(6)]
		public GamerLadderDisplay ArenaGamer;
		[ProtoMember(5)]
		public int SourceID { get; set; }
		public LadderType Type 
		{
			get
			{
				return LadderType.Arena;
			}
		}
	}

	/// <summary>
	/// ArenaLadderCopper through ArenaLadderDiamond carry only SourceID beyond the shared tags.
	/// They all report LadderType.Arena, so Type cannot tell the tiers apart and only the concrete
	/// class can.
	/// </summary>
	[ProtoContract]
	public class ArenaLadderCopper:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		public LadderType Type 
		{
			get
			{
				return LadderType.Arena;
			}
		}
	}

	[ProtoContract]
	public class ArenaLadderSilver:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		public LadderType Type 
		{
			get
			{
				return LadderType.Arena;
			}
		}
	}

	[ProtoContract]
	public class ArenaLadderGold:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		public LadderType Type 
		{
			get
			{
				return LadderType.Arena;
			}
		}
	}

	[ProtoContract]
	public class ArenaLadderPlatinum:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		public LadderType Type 
		{
			get
			{
				return LadderType.Arena;
			}
		}
	}

	[ProtoContract]
	public class ArenaLadderDiamond:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		public LadderType Type 
		{
			get
			{
				return LadderType.Arena;
			}
		}
	}

	/// <summary>
	/// SourceID comes before Display here (tags 5 and 6), the same layout ChapterOrderLadder uses.
	/// </summary>
	[ProtoContract]
	public class HeroWikiLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		[ProtoMember(6)]
		public GamerLadderDisplay Display { get; set; }
		public LadderType Type
		{
			get
			{
				return LadderType.HeroWiki;
			}
		}
	}

	[ProtoContract]
	public class ChapterOrderLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		[ProtoMember(6)]
		public GamerLadderDisplay Display { get; set; }
		public LadderType Type
		{
			get
			{
				// The board type is AdventureChapter, so lookups keyed by LadderType find this
				// class under that name.
				return LadderType.AdventureChapter;
			}
		}
	}

	/// <summary>
	/// The only entry whose Display is a GuildLadderDisplay, so its payload describes a guild
	/// rather than a gamer.
	/// </summary>
	[ProtoContract]
	public class GuildLevelLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GuildLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		public LadderType Type
		{
			get
			{
				return LadderType.Guild;
			}
		}
	}

	/// <summary>
	/// Carries a bare GamerName string at tag 6 in place of a display object.
	/// </summary>
	[ProtoContract]
	public class LotteryLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int SourceID { get; set; }
		[ProtoMember(6)]
		public string GamerName{ get; set; }
		public LadderType Type
		{
			get
			{
				return LadderType.Lottery;
			}
		}
	}
	

	[ProtoContract]
	public class StoneNumberLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		/// <summary>
		/// Number sits at tag 5 and Display at 6 in this entry.
		/// </summary>
		[ProtoMember(5)]
		public int Number { get; set; }
		[ProtoMember(6)]
		public GamerLadderDisplay Display { get; set; }
	}

	/// <summary>
	/// RaidBossLadder through HeroCollectLadder share one layout, Display at tag 5 and SourceID at
	/// 6. They differ only in the LadderType their Type returns.
	/// </summary>
	[ProtoContract]
	public class RaidBossLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.RaidBoss;
			}
		}
	}

	[ProtoContract]
	public class VoidTestLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.VoidTest;
			}
		}
	}

	[ProtoContract]
	public class TenStarHeroLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.TenStarHero;
			}
		}
	}

	[ProtoContract]
	public class PetLevelLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.PetLevel;
			}
		}
	}

	[ProtoContract]
	public class SearchRaidBossLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.SearchRaidBoss;
			}
		}
	}

	[ProtoContract]
	public class HeroCollectLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(6)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.HeroCollection;
			}
		}

	}

	[ProtoContract]
	public class ItemCollectLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int Level { get; set; }
		[ProtoMember(6)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(7)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.ItemCollection;
			}
		}
	}

	[ProtoContract]
	public class FirstCompleteTownLadder:ILadder
	{
		[ProtoMember(1)]
		public Guid Key { get; set; }
		[ProtoMember(2)]
		public int Rank { get; set; }
		[ProtoMember(3)]
		public int PreviousRank { get; set; }
		[ProtoMember(4)]
		public long CompareValue { get; set; }
		[ProtoMember(5)]
		public int Level { get; set; }
		[ProtoMember(6)]
		public GamerLadderDisplay Display { get; set; }
		[ProtoMember(7)]
		public int SourceID { get; set; }
		public LadderType Type { 
			get{ 
				return LadderType.FirstCompleteTown;
			}
		}
	}

	/// <summary>
	/// Gamer-side payload shown beside a ladder entry; DisplayValueList holds board-specific
	/// integers.
	/// </summary>
	[ProtoContract]
	public class GamerLadderDisplay
	{
		/// <summary>
		/// Creates the list up front, so an instance built this way has a non-null DisplayValueList
		/// even when no values arrive.
		/// </summary>
		public GamerLadderDisplay()
		{
			DisplayValueList = new List<int>();
		}
		[ProtoMember(1)]
		public string GamerName { get; set; }
		[ProtoMember(2)]
		public string GuildName { get; set; }
		[ProtoMember(3)]
		public int Level { get; set; }
		[ProtoMember(4)]
		public int VIPLevel { get; set; }
		[ProtoMember(5)]
		public List<int> DisplayValueList { get; set; }
		[ProtoMember(6)]
		public int HeadIndex { get; set; }
		[ProtoMember(7)]
		public int Fighting { get; set; }
		[ProtoMember(8)]
		public int AvatarAura { get; set; }
		/// <summary>
		/// ServerID is a string, unlike the integer fields around it.
		/// </summary>
		[ProtoMember(9)]
		public string ServerID{ get; set; }
	}

	/// <summary>
	/// Guild-side payload carried by GuildLevelLadder; it has no constructor, so its strings stay
	/// null until they are set.
	/// </summary>
	[ProtoContract]
	public class GuildLadderDisplay
	{
		[ProtoMember(1)]
		public string GuildName { get; set; }
		[ProtoMember(2)]
		public string Icon { get; set; }
		[ProtoMember(3)]
		public int Fighting { get; set; }
		[ProtoMember(4)]
		public int Level { get; set; }
		[ProtoMember(5)]
		public int MemberNumber { get; set; }
		[ProtoMember(6)]
		public int MaxMemberNumber { get; set; }
	}
		

	/// <summary>
	/// Groups one MiJingID's top entries with the viewing gamer's own entry.
	/// </summary>
	[ProtoContract]
	public class MiJingLadderTopDisplay
	{
		/// <summary>
		/// Starts with an empty list and a default SelfLadder, so readers need no null checks on
		/// either before the data is filled in.
		/// </summary>
		public MiJingLadderTopDisplay()
		{
			TopGamerList = new List<MiJingLadder>();
			SelfLadder = new MiJingLadder();
		}
		[ProtoMember(1)]
		public int MiJingID { get; set; }
		[ProtoMember(2)]
		public List<MiJingLadder> TopGamerList { get; set; }
		[ProtoMember(3)]
		public MiJingLadder SelfLadder { get; set; }
	}

	/// <summary>
	/// The new() constraint makes every T default-constructible; each closed type serializes its
	/// own list of that one entry class.
	/// </summary>
	[ProtoContract]
	public class LadderCacheData<T> where T:ILadder,new()
	{
		[ProtoMember(1)]
		public LadderType Type;
		/// <summary>
		/// Initialized at declaration, so an empty cache still has a usable list.
		/// </summary>
		[ProtoMember(2)]
		public List<T> LadderList = new List<T>();
		[ProtoMember(3)]
		public DateTime LastRenewTime;
		[ProtoMember(4)]
		public DateTime LastSortTime;
	}
}
