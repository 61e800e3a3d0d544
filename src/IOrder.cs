/// <summary>
/// Exposes a readable and writable integer Order value on any implementer.
/// </summary>
public interface IOrder
{
    int Order
    {
        get;
        set;
    }
}
