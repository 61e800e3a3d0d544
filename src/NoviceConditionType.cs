/// <summary>
/// Checks a novice guide can test before acting, covering level bounds, UI and window state,
/// battles, quests, rewards, items, formation and scripts. Many come in opposite pairs whose codes
/// differ by 10 or by 1. For example, QuestCompleted is 70 and QuestNotCompleted is 80, while
/// SceenEqual is 170 and SceenNotEqual is 171.
/// </summary>
public enum NoviceConditionType
{
    None = 0,
    LevelUpperThen = 10,
    LevelLowerThen = 20,
    UIOpened = 30,
    UIClosed = 40,
    BattleCompleted = 50,
    BattleNotCompleted = 60,
    QuestCompleted = 70,
    QuestNotCompleted = 80,
    RewardAcquired = 90,
    RewardNotAcquired = 100,
    MoviePlayed = 110,
    MovieNotPlayed = 120,
    FunctionOpend = 130,
    FunctionNotOpend = 140,
    NoviceNodeCompleted = 150,
    NoviceNodeNotCompleted = 160,
    SceenEqual = 170,
    SceenNotEqual = 171,
    HeroEquipedItem = 180,
    CheckDataRecorded = 190,
    CheckDataNotRecorded = 191,
    WindowOpened = 200,
    WindowNotOpened = 201,
    HasItemID = 220,
    NotHasItemID = 221,
    GamerCreated = 230,
    GamerCreatedToday = 231,
    SpecialState = 240,
    TownEqual = 250,
    TownNotEqual = 251,
    HeroInFormation = 270,
    HeroNotInFormation = 271,
    SmithyInCD = 280,
    CheckPetUnlock = 281,
    ScriptValidate = 290
}
