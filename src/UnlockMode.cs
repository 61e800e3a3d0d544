/// <summary>
/// Ways a feature can unlock, such as level, quest, login days, items or redeem code.
/// </summary>
public enum UnlockMode
{
    None = 0,
    Level = 1,
    Quest = 2,
    LoginDays = 3,
    GainStone = 4,
    SilverArenaWin = 5,
    AchivementPoint = 6,
    Items = 7,
    RedeemCode = 8
}
