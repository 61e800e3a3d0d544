using System.Collections.Generic;

namespace Destiny.Framework
{
    /// <summary>
    /// What notifies an IObserver: it keeps its observers and hands each of them itself with the
    /// event value.
    /// </summary>
    public class Observable<T>
    {
        private List<IObserver<T>> observers = new List<IObserver<T>>();

        public void Attach(IObserver<T> observer)
        {
            observers.Add(observer);
        }

        public void Detach(IObserver<T> observer)
        {
            observers.Remove(observer);
        }

        /// <summary>
        /// Calls the observers attached when the call starts, in the order attached, so one may
        /// attach or detach an observer meanwhile.
        /// </summary>
        public void NotifyAll(T value)
        {
            foreach (IObserver<T> observer in observers.ToArray())
            {
                observer.OnEvent(this, value);
            }
        }
    }
}
