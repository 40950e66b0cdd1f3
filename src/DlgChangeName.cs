/// <summary>
/// The rename dialog.
/// </summary>
public class DlgChangeName : DlgPanel
{
}
