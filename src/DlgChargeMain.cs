/// <summary>
/// The charge dialog; keeps the tab clicked.
/// </summary>
public class DlgChargeMain : DlgPanel
{
    public enum ChargeTab
    {
        VIP,
    }

    public ChargeTab CurTab { get; private set; }

    public void ClickTab(ChargeTab tab)
    {
        CurTab = tab;
    }
}
