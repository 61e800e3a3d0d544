/// <summary>
/// Placement styles for a tip, including one for battle ability tips.
/// </summary>
public enum TipPosition
{
    Normal = 0,
    Crosswise = 1,
    LeftTop = 2,
    Left = 3,
    LeftAbreast = 4,
    RightAbreast = 5,
    BattleAbilityTip = 6
}
