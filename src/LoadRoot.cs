/// <summary>
/// The loading screen's progress bar, from 0 to 100.
/// </summary>
public class LoadRoot
{
    private int progress;

    public int GetProgress()
    {
        return progress;
    }

    /// <summary>
    /// Values outside 0 to 100 are clamped.
    /// </summary>
    public void SetProgress(int value)
    {
        progress = value < 0 ? 0 : (value > 100 ? 100 : value);
    }
}
