/*
 * System identifiers that run implicitly but are broken by four pinned members, so several values
 * between 18 and 35 name nothing.
 */
using System;
using System.Xml.Serialization;

namespace Destiny.Game
{
    [Serializable]
    public enum SystemType
    {
        /// <summary>
        /// None is 0; Tower through RoomShop count on from 1 to 17.
        /// </summary>
        None,
        Tower,
        WorldMap,
        SignDaily,
        Copy,
        HeroWindow,
        Wiki,
        MainTown,
        Lottery,
        Social,
        Arena,
        Reputation,
        CampaignSweep,
        RoomHall,
        RoomHQ,
        RoomCanteen,
        RoomSmithy,
        RoomShop,
        /// <summary>
        /// RoomAcademy is pinned to 19, so 18 is unused.
        /// </summary>
        RoomAcademy = 19,
        /// <summary>
        /// PetWindow is pinned to 22, skipping 20 and 21; the count then continues from 23.
        /// </summary>
        PetWindow = 22,
        QuestWindow,
        QuestTabAchievement,
        VentureLicence,
        HeroRole,
        HeroMojing,
        DungonSweep,
        CopySweep,
        /// <summary>
        /// Treasuremap is pinned to 31, which leaves 30 unused.
        /// </summary>
        Treasuremap = 31,
        HeroAbility,
        GodLevelUp,
        HeroLevelUp,
        /// <summary>
        /// HeroEquipRefine is pinned to 36, so 35 is skipped and MiJing becomes 37.
        /// </summary>
        HeroEquipRefine = 36,
        MiJing,
        Guild,
        GodChangeDestinyOrder,
        Group,
        ChatCheck,
        ChatUse,
        Rank,
        GodDestinyOrder3,
        VoidTest,
        AutoFight,
        WorldQuest,
        HeroHire,
        BuyRMB,
        BattleSpeedUp,
        BattleCaptainAbility,
        AdventureGuide,
        Assistance,
        RankingGame,
        Wanted,
        SimBattle,
        GodConfigSet,
        DailyActivity,
        EquipReform,
        SmithySpecialReserve,
        ThemeActivity,
        SilverLeague,
        AdventureQuest,
        Package,
        /// <summary>
        /// Lottery here is 8 while RedirectionType.Lottery is 13, so shared names across the two
        /// enums do not share values.
        /// </summary>
        HeroProtagonistLock,
        CrossLottery,
        RaidBoss,
        ActivityNotice,
        EquipReacast,
        MapExplore,
        RemoveHero,
        AdventureEarth,
        Dungeon,
        GamerLevelUP,
        DiceMap,
        SpeedBattle,
        SlotMachine,
        GlobalLottery,
        DicemapAFK,
        /// <summary>
        /// BattleFailedPrompt ends the run at 80.
        /// </summary>
        BattleFailedPrompt
    }
}
