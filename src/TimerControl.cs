using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Ticks the TimerManager's tasks once a second: each TimerAction's TimerTick goes up by one and
/// the action runs its callback when its interval comes round. A time-out task is dropped once it
/// has run.
/// </summary>
public class TimerControl : MonoBehaviour
{
    private List<TimerAction> tasks = new List<TimerAction>();
    private List<TimerAction> permanentTasks = new List<TimerAction>();
    private List<TimerAction> timeOutDos = new List<TimerAction>();
    private float elapsed;

    public void AddTask(TimerAction action)
    {
        tasks.Add(action);
    }

    public void RemoveTask(Action fun)
    {
        tasks.RemoveAll(t => t.TaskFun == fun);
    }

    public void AddPermanentTask(TimerAction action)
    {
        permanentTasks.Add(action);
    }

    public void RemovePermanentTask(Action fun)
    {
        permanentTasks.RemoveAll(t => t.TaskFun == fun);
    }

    public void AddTimeOutDo(TimerAction action)
    {
        timeOutDos.Add(action);
    }

    public void RemoveTimeOutDo(Action fun)
    {
        timeOutDos.RemoveAll(t => t.TaskFun == fun);
    }

    private void Update()
    {
        elapsed += Time.deltaTime;
        while (elapsed >= 1f)
        {
            elapsed -= 1f;
            Tick(tasks);
            Tick(permanentTasks);
            Tick(timeOutDos);
            timeOutDos.RemoveAll(t => t.InvokeNum >= t.InvokeTimes);
        }
    }

    private static void Tick(List<TimerAction> list)
    {
        foreach (TimerAction action in list.ToArray())
        {
            action.TimerTick++;
        }
    }
}
