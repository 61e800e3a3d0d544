/// <summary>
/// Logging output choices: none, debug logging, or printing on the GUI.
/// </summary>
public enum LogMode
{
    None = 0,
    DEBUG = 1,
    PrintOnGUI = 2
}
