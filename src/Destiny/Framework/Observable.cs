using System.Collections.Generic;

namespace Destiny.Framework
{
    /// <summary>
    /// Hands each value it is given to its observers, with itself as the notifier.
    /// </summary>
    public class Observable<T>
    {
        private List<IObserver<T>> _observers = new List<IObserver<T>>();

        public void AddObserver(IObserver<T> observer)
        {
            _observers.Add(observer);
        }

        public void RemoveObserver(IObserver<T> observer)
        {
            _observers.Remove(observer);
        }

        /// <summary>
        /// Every observer gets the value; true when one of them returned true.
        /// </summary>
        public bool NotifyObservers(T value)
        {
            bool handled = false;
            foreach (IObserver<T> observer in _observers.ToArray())
            {
                handled |= observer.OnEvent(this, value);
            }
            return handled;
        }
    }
}
