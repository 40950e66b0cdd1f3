/// <summary>
/// The fight power tips.
/// </summary>
public class DlgFightPointTip : DlgPanel
{
}
