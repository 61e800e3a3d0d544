/// <summary>
/// Window display modes, with Unknow as 0, the default value.
/// </summary>
public enum WindowMode
{
    Unknow = 0,
    FullScreen = 1,
    Middle = 2
}
