/// <summary>
/// Game systems that can carry a red-point marker. They are numbered contiguously from 1 to 18, and
/// None is 0, the default value.
/// </summary>
public enum RedPointSystemType
{
    None = 0,
    Canteen = 1,
    Reputation = 2,
    NormalShop = 3,
    ArenaShop = 4,
    VoidTestShop = 5,
    Sign = 6,
    Smithy = 7,
    Lottery = 8,
    Social = 9,
    TreasureMap = 10,
    Arena = 11,
    VoidTest = 12,
    MyShadow = 13,
    Technology = 14,
    GuildRaidBoss = 15,
    GuildWarActivity = 16,
    GuildWarFree = 17,
    Dungeon = 18
}
