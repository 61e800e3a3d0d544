/*
 * Redirection targets with mostly implicit values, broken by three pinned members that leave gaps
 * in the numbering.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum RedirectionType
    {
        /// <summary>
        /// None is 0; Campaign, Copy and Dungeons follow as 1 to 3.
        /// </summary>
        None,
        Campaign,
        Copy,
        Dungeons,
        /// <summary>
        /// Achievement is pinned to 5, so 4 names no member; the following members count on as 6, 7
        /// and so on.
        /// </summary>
        Achievement = 5,
        ArenaShop,
        Shop,
        AcademyShop,
        Acitivity,
        Quest,
        EquipDecompose,
        AdventureHotel,
        Lottery,
        Arena,
        MiJingUI,
        Canteen,
        EquipRefine,
        BuyEnergy,
        BuyMoney,
        EquipForge,
        Treasuremap,
        VoidTestShop,
        TotalSign,
        NoviceReward,
        /// <summary>
        /// DailyQuest is pinned to 26, so 25 is skipped and TreasuremapBox becomes 27.
        /// </summary>
        DailyQuest = 26,
        TreasuremapBox,
        PrestigeReward,
        SmithyOre,
        GainGod,
        DramaQuest,
        DramaBranchQuest,
        ReputatioinNPC,
        WorldQuest,
        AdventureGuide,
        RankingGame,
        Wanted,
        SpecialShop,
        AdventurePoint,
        ThemeActivityShop,
        CopyTreasure,
        EquipReform,
        HeroUnlock,
        ExchangeCDKey,
        Fashion,
        SpecialActivity,
        TestReward,
        GuildPointBattle,
        ThemeActivity,
        VoidTest,
        Gruop,
        FirstCharge,
        RaidBoss,
        /// <summary>
        /// By this point the count reaches GameLevelUp at 54, and SlotMachine ends the implicit run
        /// at 72.
        /// </summary>
        GameLevelUp,
        HeroDecompose,
        MailWindow,
        RewardWindow,
        ActivityNotice,
        VIPCardTab,
        PetWindow,
        VentureLicence,
        GuildWindow,
        LimitShop,
        SoulShop,
        Package,
        RankWindow,
        HeroWindow,
        Recharge,
        /// <summary>
        /// GlobalLottery is 69 here, a different value from SystemType.GlobalLottery, so matching
        /// targets across the two enums must go by name.
        /// </summary>
        GlobalLottery,
        Dungeon,
        Shelter,
        SlotMachine,
        /// <summary>
        /// WebURL is pinned to 99, leaving 73 to 98 unused.
        /// </summary>
        WebURL = 99
    }
}
