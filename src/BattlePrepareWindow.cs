using UnityEngine;

/// <summary>
/// 战前准备窗口: the window where a formation is set before a battle; formation contents bind to
/// it.
/// </summary>
public class BattlePrepareWindow : MonoBehaviour
{
}
