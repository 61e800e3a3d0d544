namespace Destiny.Framework
{
    /// <summary>
    /// What notifies an IObserver: it is handed to IObserver.OnEvent with the event value.
    /// </summary>
    public class Observable<T>
    {
    }
}
