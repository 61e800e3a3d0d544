/// <summary>
/// The dialog that asks the gamer's age: a confirm dialog on its own prefab.
/// </summary>
public class AgeSettingPanel : ConfirmPanel
{
}
