/// <summary>
/// Two-valued direction for messages, with Left as 0 and Right as 1.
/// </summary>
public enum MsgDirection
{
    Left = 0,
    Right = 1
}
