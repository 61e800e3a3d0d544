using UnityEngine;


public class RendererBecame : MonoBehaviour
{
    /// <summary>
    /// Unity calls these when this object's renderer enters or leaves any camera view.
    /// </summary>
    void OnBecameVisible()
    {
        NGUITools.SetActive(this.gameObject, true);
    }

    void OnBecameInvisible()
    {
        NGUITools.SetActive(this.gameObject, false);
    }
}
