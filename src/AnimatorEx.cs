using UnityEngine;
using UnityEngine.Assertions;

/// <summary>
/// Holds an effect's resource ID and how many animation frames it has left to run.
/// </summary>
public class AnimatorEffectEx
{
    /// <summary>
    /// 资源ID
    /// </summary>
    public string Path;
    /// <summary>
    /// 动画剩余帧数
    /// </summary>
    public int LeftFrame;
}

public enum ANimatorState
{
    Idle = 1,
    Attack = 2,
    Run = 3
}
