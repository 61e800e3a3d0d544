/*
 * Keeps the device screen from dimming by setting Screen.sleepTimeout to -1 in Awake, and again
 * once per second from Update.
 */
using UnityEngine;

public class CameraScale : MonoBehaviour
{
    private float width;
    private float height;
    private float xPos;
    private float yPos;
    private int screenWidth;
    private static Camera CameraLeft;
    private static Camera CameraRight;
    private float deltaTime;
    public bool ignore;
    public Camera mainCamera;

    private void Awake()
    {
        this.FixScale();
    }

    private void Update()
    {
        this.deltaTime += Time.deltaTime;
        if (this.deltaTime >= 1f)
        {
            // Resetting to zero rather than subtracting means leftover time past one second is
            // dropped.
            this.deltaTime = 0f;
            this.FixScale();
        }
    }

    private void FixScale()
    {
        Screen.sleepTimeout = -1;
    }
}
