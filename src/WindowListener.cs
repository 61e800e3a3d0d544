/*
 * Base component observing framework messages. OnEvent is virtual and returns false by default, so
 * subclasses override it to react to messages.
 */
using UnityEngine;
using Destiny.Game;
using System;


/// <summary>
/// 窗口事件监听类
/// </summary>
public class WindowListener : MonoBehaviour, IObserver<Destiny.Framework.Message>
{
    //------------------------------------------------------------------------------
    public virtual Boolean OnEvent(
        Destiny.Framework.Observable<Destiny.Framework.Message> notifier,
        Destiny.Framework.Message msg)
    {
        return false;
    }
}
