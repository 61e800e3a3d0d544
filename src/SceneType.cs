/// <summary>
/// Scene kinds. None is 99 rather than 0, so default(SceneType) is Loading.
/// </summary>
public enum SceneType
{
    None = 99,
    Loading = 0,
    UserLogin = 1,
    MainTown = 2,
    Battle = 3,
    FirstLoad = 6,
    CG = 7,
    BattleRound = 11
}
