/// <summary>
/// Kind of tip content: a plain message or hero information.
/// </summary>
public enum TipType
{
    Message = 0,
    HeroInfo = 1
}
