using UnityEngine;


public class RendererBecame : MonoBehaviour
{
    /// <summary>
    /// Unity calls these when this object's renderer enters or leaves any camera view. Only the
    /// children are turned off, so this object's renderer stays on and is told when it is seen again.
    /// </summary>
    void OnBecameVisible()
    {
        NGUITools.SetActiveChildren(this.gameObject, true);
    }

    void OnBecameInvisible()
    {
        NGUITools.SetActiveChildren(this.gameObject, false);
    }
}
