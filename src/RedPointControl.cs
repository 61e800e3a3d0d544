using UnityEngine;

/// <summary>
/// 红点: the red dot that marks something new on a button or an icon.
/// </summary>
public class RedPointControl : MonoBehaviour
{
}
