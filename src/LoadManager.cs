/// <summary>
/// 场景加载: the scene the game is in and the loading screen's progress. The engine stand-in has
/// no scenes, so the scene is this class's record: LoadScene switches it at once, and the load
/// counts as running until the progress reaches 100 (MainTown sets it when the town is built).
/// </summary>
public static class LoadManager
{
    /// <summary>
    /// The scene the game is in; the game starts in the FirstLoad scene.
    /// </summary>
    public static string loadedLevelName = SceneType.FirstLoad.ToString();

    /// <summary>
    /// The scene before the last LoadScene.
    /// </summary>
    public static string LastScene = string.Empty;

    public static LoadRoot LoadRoot = new LoadRoot();

    public static bool IsLoading;

    public static bool IsBattleScene
    {
        get { return loadedLevelName == SceneType.Battle.ToString() || loadedLevelName == SceneType.BattleRound.ToString(); }
    }

    /// <summary>
    /// Leaves the current scene for scene; window is the window to open there.
    /// </summary>
    public static void LoadScene(SceneType scene, WindowType window)
    {
        Logger.Log("load scene ", scene, ", window ", window);
        LastScene = loadedLevelName;
        loadedLevelName = scene.ToString();
        IsLoading = true;
        LoadRoot.SetProgress(0);
    }

    /// <summary>
    /// Moves the loading bar to progress. With onlyForward a smaller value than the bar's is
    /// ignored; 100 ends the load.
    /// </summary>
    public static void SetProgress(int progress, bool onlyForward = true)
    {
        if (onlyForward && progress < LoadRoot.GetProgress())
        {
            return;
        }
        LoadRoot.SetProgress(progress);
        if (LoadRoot.GetProgress() >= 100)
        {
            IsLoading = false;
        }
    }
}
