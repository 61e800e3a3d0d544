/// <summary>
/// The owner of requests that no window or component makes (logout, bag purchases), and the
/// place that holds the running DataListener.
/// </summary>
public class ClientListener
{
    private static ClientListener _instance;

    public static DataListener DataListenter;

    public static ClientListener getInstance()
    {
        if (_instance == null)
        {
            _instance = new ClientListener();
        }
        return _instance;
    }
}
