/*
 * Holds the gamer's ranking lists, one per ladder kind, each starting empty; the class has no
 * protobuf attributes. Most lists are typed by their ladder class, while the charge, consume and
 * guild lists hold ILadder values.
 */
using System.Collections.Generic;

namespace Destiny.Game
{
	public class GamerLadderData
	{
		public List<VoidTestLadder> VoidTestLadderList = new List<VoidTestLadder>();

		public List<TenStarHeroLadder> TenStarHeroLadderList = new List<TenStarHeroLadder>();

		public List<PetLevelLadder> PetLevelLadderList = new List<PetLevelLadder>();

		public List<SearchRaidBossLadder> SearchRaidBossLadderList = new List<SearchRaidBossLadder>();

		public List<LevelLadder> LevelLadderList = new List<LevelLadder>();

		public List<FightingLadder> FightingLadderList = new List<FightingLadder>();

		public List<HeroWikiLadder> HeroWikiLadderList = new List<HeroWikiLadder>();

		public List<ChapterOrderLadder> ChapterOrderLadderList = new List<ChapterOrderLadder>();

		public List<LotteryLadder> LotteryLadderList = new List<LotteryLadder>();

		/// <summary>
		/// From here several lists use a List prefix in their names, such as ListGuildLadders and
		/// ListStoneLadders, while holding the same kind of data as the others.
		/// </summary>
		public List<GuildLevelLadder> ListGuildLadders = new List<GuildLevelLadder>();

		public List<StoneNumberLadder> ListStoneLadders = new List<StoneNumberLadder>();

		public List<RankingMatchLadder> ListRankingMatchLadders = new List<RankingMatchLadder>();

		public List<RaidBossLadder> RaidbossLadderList = new List<RaidBossLadder>();

		/// <summary>
		/// Charge and consume ladders are stored through the ILadder interface, so any ladder type
		/// can be placed in them.
		/// </summary>
		public List<ILadder> ChargeLadderList = new List<ILadder>();

		public List<ILadder> ConsumeLadderList = new List<ILadder>();

		/// <summary>
		/// The arena has one general list plus one list per tier, copper through diamond, each
		/// typed by its own ladder class.
		/// </summary>
		public List<ArenaLadder> ArenaLadderList = new List<ArenaLadder>();

		public List<ArenaLadderCopper> ArenaCopperLadderList = new List<ArenaLadderCopper>();

		public List<ArenaLadderSilver> ArenaSilverLadderList = new List<ArenaLadderSilver>();

		public List<ArenaLadderGold> ArenaGoldLadderList = new List<ArenaLadderGold>();

		public List<ArenaLadderPlatinum> ArenaPlatinumLadderList = new List<ArenaLadderPlatinum>();

		public List<ArenaLadderDiamond> ArenaDiamondLadderList = new List<ArenaLadderDiamond>();

		/// <summary>
		/// Separate from ListGuildLadders: this one holds ILadder values, while that one is typed
		/// GuildLevelLadder.
		/// </summary>
		public List<ILadder> GuildLadderList = new List<ILadder>();
	}
}
