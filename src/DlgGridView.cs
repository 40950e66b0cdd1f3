using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes one copy of CellTemplate per item under the view; clicking a cell selects it.
/// </summary>
public class DlgGridView : MonoBehaviour
{
    public DlgGridCell CellTemplate;

    private int mCount;
    private System.Action<DlgGridCell, int> mOnCreate;
    private System.Action<DlgGridCell, int> mOnSelect;
    private List<DlgGridCell> mCells = new List<DlgGridCell>();
    protected DlgGridCell mSelected;

    public void Init(int count, System.Action<DlgGridCell, int> onCreate = null, System.Action<DlgGridCell, int> onSelect = null)
    {
        mCount = count;
        mOnCreate = onCreate;
        mOnSelect = onSelect;
    }

    /// <summary>
    /// Replaces the cells with count new ones, each passed to the create callback with its index.
    /// </summary>
    public void UpdateView()
    {
        foreach (DlgGridCell cell in mCells)
        {
            Object.Destroy(cell.gameObject);
        }
        mCells.Clear();
        mSelected = null;

        for (int i = 0; i < mCount; ++i)
        {
            DlgGridCell cell = Object.Instantiate(CellTemplate);
            cell.transform.parent = transform;
            cell.gameObject.SetActive(true);
            cell.mView = this;
            mCells.Add(cell);
            if (mOnCreate != null)
            {
                mOnCreate(cell, i);
            }
        }
    }

    internal void SelectCell(DlgGridCell cell)
    {
        mSelected = cell;
        if (mOnSelect != null)
        {
            mOnSelect(cell, mCells.IndexOf(cell));
        }
    }
}
