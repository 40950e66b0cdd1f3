using UnityEngine;

/// <summary>
/// One cell of a DlgGridView; a click selects it.
/// </summary>
public class DlgGridCell : MonoBehaviour
{
    internal DlgGridView mView;

    void OnClick()
    {
        if (mView != null)
        {
            mView.SelectCell(this);
        }
    }
}
