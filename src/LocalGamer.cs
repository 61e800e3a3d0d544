/// <summary>
/// The logged-in gamer.
/// </summary>
public class LocalGamer
{
    public string GamerID = string.Empty;

    public PassportInfo Passport = new PassportInfo();
}
