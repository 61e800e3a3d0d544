/*
 * Forwards timer requests to a TimerControl found in the scene, wrapping each callback in a
 * TimerAction with the given interval. AddTask and AddPermanentTask set no invoke limit, which
 * TimerAction treats as unlimited, while AddTimeOutDo sets a limit of 1. Tasks are removed by
 * their callback delegate. When no TimerControl is found, every call does nothing.
 */
using System;
using UnityEngine;

public class TimerManager {

    private static TimerControl _timerControl;
    private static TimerControl timerControl {
        get {
            if(_timerControl == null) {
                // The result is cached once found; while it is null, each access repeats the scene
                // search.
                _timerControl = GameObject.FindObjectOfType<TimerControl>();
            }
            return _timerControl;
        }
    }

    /// <summary>
    /// 添加一个计时任务，在一段时间之后才执行
    /// </summary>
    public static void AddTask(int interval, Action fun) {
        if(timerControl != null) {
            timerControl.AddTask(new TimerAction(interval, fun));
        }
    }

    /// <summary>
    /// 移除添加过的计时任务
    /// </summary>
    public static void RemoveTask(Action fun) {
        if(timerControl != null) {
            timerControl.RemoveTask(fun);
        }
    }

    /// <summary>
    /// 添加一个永久的计时任务，隔指定的时间间隔调用一次
    /// </summary>
    public static void AddPermanentTask(int interval, Action fun) {
        if(timerControl != null) {
            timerControl.AddPermanentTask(new TimerAction(interval, fun));
        }
    }

    /// <summary>
    /// 移除添加过的计时任务
    /// </summary>
    public static void RemovePermanentTask(Action fun) {
        if(timerControl != null) {
            timerControl.RemovePermanentTask(fun);
        }
    }

    /// <summary>
    /// 添加一个累计的计时任务，一段时间之后才执行
    /// </summary>
    public static void AddTimeOutDo(int seconds, Action fun) {
        if(timerControl != null) {
            // With a limit of 1, the callback runs on the first matching tick only.
            timerControl.AddTimeOutDo(new TimerAction(seconds, fun, 1));
        }
    }

    /// <summary>
    /// 移除添加过的计时任务
    /// </summary>
    public static void RemoveTimeOutDo(Action fun) {
        if(timerControl != null) {
            timerControl.RemoveTimeOutDo(fun);
        }
    }


}
