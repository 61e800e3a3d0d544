/// <summary>
/// Kinds of in-game value, such as currencies, experience, energy and challenge counts, each with
/// an explicit numeric code. The codes are sparse and out of order: there are gaps, a block counts
/// down from 99 to 87, and ExchangeShopCostItem is 136. The number, not the declaration order,
/// identifies each kind.
/// </summary>
public enum GameValueType
{
    Unknown = 0,
    Money = 1,
    RMB = 2,
    RMBTradable = 3,
    Exp = 4,
    Energy = 5,
    PvPToken = 7,
    HeroExp = 9,
    PetExp = 10,
    GuildCoin = 12,
    StoneCoin = 13,
    AchievementPoint = 17,
    FashionCoin = 21,
    ExchangeItem = 24,
    RaidBossActivityCoin = 27,
    GuildExp = 28,
    SoulCoin = 29,
    FriendPoint = 33,
    BreakThroughCoin = 34,
    MoJingExp = 35,
    DiceMapEnergy = 36,
    ArenaTimes = 99,
    LotteryTicket = 98,
    AbilityPoint = 97,
    ChallengeTimes = 96,
    GodFood = 95,
    Cash = 94,
    RMBFree = 93,
    RaidBossScore = 92,
    RaidBossChallengeTimes = 91,
    RaidBossChallengeItem = 90,
    AdventureEarth = 89,
    VoidTestEnergy = 88,
    WishingPool = 87,
    ExchangeShopCostItem = 136
}
