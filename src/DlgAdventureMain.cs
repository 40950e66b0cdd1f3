/// <summary>
/// The adventure dialog; keeps the sub panel opened.
/// </summary>
public class DlgAdventureMain : DlgPanel
{
    public enum TabType
    {
        ADVENTURE,
    }

    public TabType SubPanel { get; private set; }

    public void OpenSubPanel(TabType tab)
    {
        SubPanel = tab;
    }
}
