/// <summary>
/// Signed direction, with Left as -1, None as 0 and Right as 1.
/// </summary>
public enum Slider
{
    None = 0,
    Left = -1,
    Right = 1
}
