using UnityEngine;

/// <summary>
/// The dialog that asks the gamer's age.
/// </summary>
public class AgeSettingPanel : MonoBehaviour
{
    public void CloseConfirm()
    {
        gameObject.SetActive(false);
    }
}
