/// <summary>
/// Rarity grades numbered 1 to 7, from Common through Heirloom, with Unknown as 0.
/// </summary>
public enum Rarity
{
    Unknown = 0,
    Common = 1,
    Uncommon = 2,
    Rare = 3,
    Epic = 4,
    Legendary = 5,
    Artifact = 6,
    Heirloom = 7
}
