/// <summary>
/// Events that can start a novice guide. They include entering the game, a town, a battle or the
/// formation, finishing or failing a battle, levelling up, and opening or closing windows. The
/// codes are sparse.
/// </summary>
public enum NoviceTriggerType
{
    None = 0,
    ClickTownInNovice = 1,
    EnterGame = 3,
    FinishBattle = 4,
    LevelUp = 9,
    CompleteQuest = 10,
    FirstTransport = 11,
    EnterCampaign = 12,
    GainNewHero = 14,
    ClickFormationBack = 15,
    EnterBattle = 16,
    OpenWindow = 17,
    EnterGameAfterData = 20,
    EnterTown = 23,
    EnterFormation = 25,
    NoviceTrigger = 27,
    HeroStarUpgrade = 29,
    HeroEquipItemRarity = 30,
    CloseWindow = 33,
    EnterTowerFinished = 34,
    BattleFailed = 35,
    GamerCreated = 36,
    FirstEnterTower = 37,
    BattleRageFull = 38
}
