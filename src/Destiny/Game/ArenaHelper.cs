/*
 * Supplies arena challenge limits and fixed costs, and maps between a score and an ArenaGamerRank
 * tier. The tier boundaries at 3000, 6000, 9000, 12000 and 16000 appear in GetArenaRank, in both
 * range-text methods and in GetArenaRankScoreValue, so changing one boundary means updating all
 * four.
 */
namespace Destiny.Game
{ 
    public static class ArenaHelper
    {
        /// <summary>
        /// This is an extension on LocalGamer: the daily cap is the global challenge count plus the
        /// challenges bought today. For example, 5 global plus 2 bought gives 7.
        /// </summary>
        public static int GetArenaMaxTimes(this LocalGamer gamer)
        {
            return GlobalVar.MaxArenaChallengeTimes + gamer.ArenaData.DailyBuyChallengeTimes;
        }

        public static int GetArenaMaxChallengeTimes()
        {
            return GlobalVar.MaxArenaChallengeTimes;
        }

        public static int GetArenaMaxBuyTimes()
        {
            return 10;
        }
                
        public static int GetArenaResetCost() { return 50; }

        public static int GetArenaChallengeTimes() { return GlobalVar.MaxArenaChallengeTimes; }

        public static int GetArenaCleanCDCost() { return 10; }

        /// <summary>
        /// Thresholds are checked from highest to lowest, so a score lands in the top tier it
        /// reaches. For example, 9500 fails 16000 and 12000, then passes 9000 and becomes Platinum;
        /// negative scores fall through to Copper.
        /// </summary>
        public static ArenaGamerRank GetArenaRank(int score)
        {
            if (score >= 16000)
                return ArenaGamerRank.Master;
            if (score >= 12000)
                return ArenaGamerRank.Diamond;
            if (score >= 9000)
                return ArenaGamerRank.Platinum;
            if (score >= 6000)
                return ArenaGamerRank.Gold;
            if (score >= 3000)
                return ArenaGamerRank.Silver;

            return ArenaGamerRank.Copper;
        }

        public static string GetArenaRankScore(ArenaGamerRank rank)
        {
            switch (rank)
            {
                case ArenaGamerRank.Copper: return "0~2999";
                case ArenaGamerRank.Silver: return "3000~5999";
                case ArenaGamerRank.Gold: return "6000~8999";
                case ArenaGamerRank.Platinum: return "9000~11999";
                case ArenaGamerRank.Diamond: return "12000~15999";
                case ArenaGamerRank.Master: return "16000~";
                // Values outside the six named tiers get "0~999".
                default:
                    return "0~999";
            }
        }

        /// <summary>
        /// These are the same ranges as GetArenaRankScore with line breaks around "~" for stacked
        /// display; Master and the default stay on one line.
        /// </summary>
        public static string GetArenaRankScore2(ArenaGamerRank rank)
        {
            switch (rank)
            {
                case ArenaGamerRank.Copper: return "0\n~\n2999";
                case ArenaGamerRank.Silver: return "3000\n~\n5999";
                case ArenaGamerRank.Gold: return "6000\n~\n8999";
                case ArenaGamerRank.Platinum: return "9000\n~\n11999";
                case ArenaGamerRank.Diamond: return "12000\n~\n15999";
                case ArenaGamerRank.Master: return "16000~";
                default:
                    return "0~999";
            }
        }

        /// <summary>
        /// Returns the lowest score of each tier, so GetArenaRank(GetArenaRankScoreValue(r)) gives
        /// back r for each of the six tiers.
        /// </summary>
        public static int GetArenaRankScoreValue(ArenaGamerRank rank)
        {
            switch (rank)
            {
                case ArenaGamerRank.Copper: return 0;
                case ArenaGamerRank.Silver: return 3000;
                case ArenaGamerRank.Gold: return 6000;
                case ArenaGamerRank.Platinum: return 9000;
                case ArenaGamerRank.Diamond: return 12000;
                case ArenaGamerRank.Master: return 16000;
                // Unrecognised ranks map to the Master threshold of 16000.
                default:
                    return 16000;
            }
        }

        public static int GetArenaDailyWinRewardNum()
        {
            return 0;
        }
    }
}
