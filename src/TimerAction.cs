using System;
using UnityEngine;
/** 计时器检查逻辑的触发器 */
public class TimerAction {
    /** 每个任务都有的唯一的guid标记 */
    public string guid;
    /** 执行的间隔（不管是一次的还是永久的） */
    public int Interval;
    /** 要执行的方法 */
    public Action TaskFun;
    /** 类型，永久还是一次性的 */
    public int InvokeTimes;

    private int _invokeNum = 0;
    private int _timerTick = 0;
    public TimerAction(int tick, Action fun, int argInvokeTimes = 0) {
        // Interval must be nonzero, or the modulo in TimerTick throws DivideByZeroException.
        Interval = tick;
        TaskFun = fun;
        InvokeTimes = argInvokeTimes;
        guid = System.Guid.NewGuid().ToString();
    }
    /** 每过一个tick执行一次 */
    public int TimerTick {
        get { return _timerTick; }
        set {
            _timerTick = value;
            // On a match the counter resets to 0 and the run count still increases, even after the
            // limit stops the callback.
            if(_timerTick % Interval == 0) {
                if(_invokeNum < InvokeTimes || InvokeTimes == 0)
                    TaskFun.Invoke();
                _timerTick = 0;
                _invokeNum++;
            }
        }
    }
    /** 执行次数 */
    public int InvokeNum {
        get {
            return _invokeNum;
        }
    }
}
