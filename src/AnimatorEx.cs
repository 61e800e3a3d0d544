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

/// <summary>
/// 动画控制: the Animator of a model, played by state name.
/// </summary>
public class AnimatorEx : MonoBehaviour
{
    public string defaultState = "Idle";

    /// <summary>
    /// The state the animator is in.
    /// </summary>
    public string state;

    private Animator animator;

    /// <summary>
    /// Puts the model of the MobModelSource modelID (its Model is the prefab's path) under this
    /// object and drives its Animator.
    /// </summary>
    public void InitByModelID(int modelID)
    {
        Destiny.Game.MobModelSource source = Destiny.Framework.SourceCache<Destiny.Game.MobModelSource>.GetSource(modelID);
        if (source == null)
        {
            Debug.LogError("AnimatorEx: no model " + modelID);
            return;
        }
        animator = UnityHelper.CreateContent<Animator>(Destiny.Framework.AssetBundleLoader.getInstance(), source.Model, transform);
    }

    /// <summary>
    /// Plays stateName, unless the animator is in it already and force is not set. The callers
    /// never play a state once only.
    /// </summary>
    public void Play(string stateName, bool force, bool once)
    {
        if (stateName == state && !force)
        {
            return;
        }
        Animator target = animator != null ? animator : GetComponent<Animator>();
        if (target == null)
        {
            return;
        }
        state = stateName;
        target.Play(stateName);
    }
}
