/// <summary>
/// Contract for objects that take in data through one untyped SetData call, leaving the cast to the
/// implementer.
/// </summary>
public interface IDataFill
{
    void SetData(object obj);
}
