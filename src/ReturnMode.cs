/// <summary>
/// How a return is carried out: by closing an object or by switching scene.
/// </summary>
public enum ReturnMode
{
    CLOSEOBJECT = 0,
    SWITCHSCENE = 1
}
