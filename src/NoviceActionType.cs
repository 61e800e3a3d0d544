/// <summary>
/// Steps a novice guide can run. They range from masking or locking UI and showing bubbles or
/// dialogs, to opening windows, waiting on time, network or scene loading, and sending requests.
/// The codes have gaps, so the stored number, not the declaration order, identifies each action.
/// </summary>
public enum NoviceActionType
{
    None = 0,
    MaskUI = 1,
    Click = 2,
    LockUIClick = 3,
    Bubble = 4,
    AddPrefab = 5,
    DeleteGameObject = 9,
    OpenUIWindow = 10,
    OpenHeroDetail = 11,
    RecordData = 13,
    SwitchSceen = 14,
    MoveTransformPosition = 16,
    MaskGameObject = 17,
    HeroEquipItem = 18,
    HideUI = 19,
    WaitTime = 21,
    Talk = 22,
    OpenFormation = 23,
    WaitNetResponse = 24,
    BattlePause = 25,
    ShowHideSystemButton = 29,
    UseItem = 34,
    ExecuteScript = 40,
    WaitRubbishNotify = 41,
    WaitSceneLoading = 42,
    CheckSocketConnect = 44,
    OpenActivitySign = 45,
    SetAutoBattle = 46,
    SendRequest = 49,
    ExitBattle = 50,
    Dialog = 60
}
