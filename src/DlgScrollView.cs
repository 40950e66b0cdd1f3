/// <summary>
/// A grid view that scrolls and tells which cell is selected.
/// </summary>
public class DlgScrollView : DlgGridView
{
    /// <summary>
    /// The last clicked cell, or null when none is selected since the last UpdateView.
    /// </summary>
    public DlgGridCell GetSelectedCell()
    {
        return mSelected;
    }
}
