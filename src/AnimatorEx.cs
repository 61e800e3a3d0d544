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
/// 动画控制: the Animator of a model, played by state name. A state played once goes back to the
/// default state when its clip ends.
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
    /// Time.time at which a state played once ends; below 0 when none is.
    /// </summary>
    private float backTime = -1f;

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
        GameObject model = Destiny.Framework.AssetBundleLoader.getInstance().CreateGameObject(source.Model);
        if (model == null)
        {
            return;
        }
        model.transform.parent = transform;
        model.transform.localPosition = Vector3.zero;
        model.transform.localScale = Vector3.one;
        animator = model.GetComponent<Animator>();
    }

    /// <summary>
    /// Plays stateName, unless the animator is in it already and force is not set. once plays it
    /// for the length of its clip and then goes back to defaultState.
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
        backTime = once ? Time.time + target.GetAnimationClipTime(stateName) : -1f;
    }

    void Update()
    {
        if (backTime >= 0f && Time.time >= backTime)
        {
            backTime = -1f;
            Play(defaultState, true, false);
        }
    }
}
