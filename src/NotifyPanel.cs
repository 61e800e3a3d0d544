using UnityEngine;

/// <summary>
/// 通知面板: a notice shown over the screen until it is closed.
/// </summary>
public class NotifyPanel : MonoBehaviour
{
    /// <summary>
    /// Closes the notice; go is the clicked object when a close button calls it, or null.
    /// </summary>
    public void Close(GameObject go)
    {
        Destroy(gameObject);
    }
}
