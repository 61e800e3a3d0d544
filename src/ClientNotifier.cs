using System;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Delivers notified GameLogTypes to the [Observer] methods of the objects bound to it.
/// </summary>
public class ClientNotifier
{
    private static ClientNotifier _instance;

    private Dictionary<GameLogType, List<KeyValuePair<object, MethodInfo>>> _observers = new Dictionary<GameLogType, List<KeyValuePair<object, MethodInfo>>>();
    private object _lock = new object();

    public static ClientNotifier GetInstance()
    {
        if (_instance == null)
        {
            _instance = new ClientNotifier();
        }
        return _instance;
    }

    /// <summary>
    /// Registers each [Observer] method of target, its own and its base classes'.
    /// </summary>
    public void Bind<T>(T target)
    {
        lock (_lock)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    foreach (ObserverAttribute attr in method.GetCustomAttributes(typeof(ObserverAttribute), false))
                    {
                        List<KeyValuePair<object, MethodInfo>> list;
                        if (!_observers.TryGetValue(attr.LogType, out list))
                        {
                            list = new List<KeyValuePair<object, MethodInfo>>();
                            _observers[attr.LogType] = list;
                        }
                        list.Add(new KeyValuePair<object, MethodInfo>(target, method));
                    }
                }
            }
        }
    }

    public void Unbind<T>(T target)
    {
        lock (_lock)
        {
            foreach (List<KeyValuePair<object, MethodInfo>> list in _observers.Values)
            {
                list.RemoveAll(o => ReferenceEquals(o.Key, target));
            }
        }
    }

    /// <summary>
    /// Calls every observer of logType with gameEvent (an empty one when null). An observer that
    /// throws is logged and the others still run.
    /// </summary>
    public void NotifyAll(GameLogType logType, GameEvent gameEvent = null)
    {
        List<KeyValuePair<object, MethodInfo>> list;
        lock (_lock)
        {
            if (!_observers.TryGetValue(logType, out list))
            {
                return;
            }
            list = new List<KeyValuePair<object, MethodInfo>>(list);
        }
        object[] args = { gameEvent ?? new GameEvent() };
        foreach (KeyValuePair<object, MethodInfo> observer in list)
        {
            try
            {
                observer.Value.Invoke(observer.Key, args);
            }
            catch (TargetInvocationException ex)
            {
                UnityEngine.Debug.LogException(ex.InnerException);
            }
        }
    }
}
