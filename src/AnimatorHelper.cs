/*
 * Extension method that looks up a clip by exact name among the Animator controller's clips and
 * returns its length in seconds, or 0 when there is no controller or no clip matches.
 */
using UnityEngine;

public static class AnimatorHelper
{
    /// <summary>
    /// 获得animator 中动画的时间
    /// </summary>
    public static float GetAnimationClipTime(this Animator animator, string actionName)
    {
        RuntimeAnimatorController controller = animator.runtimeAnimatorController;
        AnimationClip animationClip = null;
        float time = 0;
        if (controller != null)
        {
            for (int i = 0; i < controller.animationClips.Length; i++)
            {

                // Stops at the first clip with this name, so duplicate names resolve to the
                // earliest entry.
                if (controller.animationClips[i].name == actionName)
                {
                    animationClip = controller.animationClips[i];
                    break;
                }
            }
            if (animationClip != null)
            {
                time = animationClip.length;
            }
        }
        return time;
    }
}
