/*
 * Widens the object's x scale once, by the camera's aspect ratio times 1334/750; without a camera
 * nothing changes.
 */
using UnityEngine;

public class ObjScaleWithCamera : MonoBehaviour
{
    public Camera camera;

    private void Start()
    {
        if (this.camera != null)
        {
            Vector3 localScale = base.transform.localScale;
            localScale.x *= (this.camera.pixelRect.width / this.camera.pixelRect.height) * 1334f / 750f;
            base.transform.localScale = localScale;
        }
    }
}
