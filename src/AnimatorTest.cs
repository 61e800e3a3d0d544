/*
 * Loads the game sources, builds the mob model through the AnimatorEx on the same object, and then
 * plays the animator state that matches CurrentState each time that value changes. Start has to
 * call Init before the first Play, because Init builds the model.
 */
using UnityEngine;
using Destiny.Game;
public class AnimatorTest : MonoBehaviour
{
    public int MobSourceID = 1;
    public int CurrentState = 0;
    private AnimatorEx ani;
    // Use this for initialization
    void Init()
    {
        //初始化资源集
        Destiny.Game.SourceLoader.LoadSourcesSync(false);

        ani.InitByModelID(MobSourceID);

        this.CurrentState = (int)ANimatorState.Idle;
    }

    private int last;


    void Start()
    {
        this.ani = this.GetComponent<AnimatorEx>();
        this.ani.state = ani.defaultState;
        this.Init();

        ani.Play(UnityHelper.EnumToString((ANimatorState)CurrentState), false, false);
    }

    void FixedUpdate()
    {
        if (last != this.CurrentState)
        {
            switch ((ANimatorState)CurrentState)
            {
                case ANimatorState.Idle:
                    ani.Play("Idle", false, false);
                    break;
                case ANimatorState.Attack:
                    ani.Play("Attack01", false, false);
                    break;
                case ANimatorState.Run: 
                    ani.Play("Run", false, false);
                    break;
            } 
            // A CurrentState value outside the enum matches no case but is still recorded, so it
            // is not tried again on every step.
            last = CurrentState;
        }
    }
}
