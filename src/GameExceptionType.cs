/// <summary>
/// Error codes of the server's Fail message (CoreDispatcher.Fail). Only the codes that src names
/// are listed; a code that is not listed counts as undefined there, and its text comes from the
/// message. The toast text of a code is the translation of "GameExceptionType_" + its name.
/// </summary>
public enum GameExceptionType
{
    Success = 0,
    Unknown = 1,
    InvalidPassport = 2,
    InvalidToken = 3,
    GamerTickIsTooOffen = 4,
    SystemTooOffen = 5,
    ServerNotOpen = 6,
    ChargeOrderNotFound = 7,
    GamerHasCreatedName = 8,
    GamerNoviceRewardOverTimes = 9,
    ChatChannelNotJoin = 10,
    PetFaithPointNotEnough = 11,
    QuestCannotAccept = 12,
    QuestHasAlreadyCompleted = 13,
    QuestNotCompleted = 14,
    QuestNotFound = 15,
    UnlimitQuestOnlyCanRefreshOneTimeADay = 16,
    SpecialActivityClosed = 17,
    HeroLifeChartError = 18,
    HeroLifeChartNotFound = 19,
    ArenaRefreshTooFast = 20,
    SocialTargetIsNotFriend = 21,
    RewardTotalNumberMax = 22,
    RaidBossActivityClosed = 23,
    RaidBossShopNotOpen = 24,
    RaidBossNotFound = 25,
    VoidTestVersionChanged = 26,
    GuildApplyRemoved = 27,
}
