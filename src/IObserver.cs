/*
 * Observer side of Destiny.Framework's Observable<T>: it receives the notifier and the event value
 * and returns a bool.
 */
using Destiny.Framework;

public interface IObserver<T>
{
    bool OnEvent(Observable<T> notifier, T evet);
}
