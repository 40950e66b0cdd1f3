/// <summary>
/// The host's main dialog.
/// </summary>
public class DlgHostMain : DlgPanel
{
}
