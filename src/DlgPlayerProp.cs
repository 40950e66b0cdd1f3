/// <summary>
/// The player's detailed props; keeps whose props it shows.
/// </summary>
public class DlgPlayerProp : DlgPanel
{
    public enum PropDisplayMode
    {
        Host,
    }

    public PropDisplayMode DisplayMode { get; private set; }

    public void SetDisplayMode(PropDisplayMode mode)
    {
        DisplayMode = mode;
    }
}
