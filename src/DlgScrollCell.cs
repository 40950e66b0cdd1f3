/// <summary>
/// One cell of a DlgScrollView.
/// </summary>
public class DlgScrollCell : DlgGridCell
{
}
