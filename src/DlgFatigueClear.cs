/// <summary>
/// The fatigue clearing dialog.
/// </summary>
public class DlgFatigueClear : DlgPanel
{
}
