using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Opens and closes dialogs, one instance of each type, made from its UI/ prefab on first open.
/// </summary>
public class UIMan
{
    private Dictionary<System.Type, DlgPanel> mDialogs = new Dictionary<System.Type, DlgPanel>();

    /// <summary>
    /// Shows T, calling OnInit on its first open and OnShow on every open; with closeOthers the
    /// other open dialogs are hidden.
    /// </summary>
    public T OpenDialog<T>(bool closeOthers = true) where T : DlgPanel
    {
        DlgPanel dlg;
        if (!mDialogs.TryGetValue(typeof(T), out dlg))
        {
            GameObject prefab = Resources.Load<GameObject>("UI/" + typeof(T).Name);
            dlg = prefab != null ? Object.Instantiate(prefab).GetComponent<T>() : new GameObject(typeof(T).Name).AddComponent<T>();
            mDialogs[typeof(T)] = dlg;
            dlg.OnInit();
        }

        if (closeOthers)
        {
            foreach (DlgPanel other in mDialogs.Values)
            {
                if (other != dlg)
                {
                    other.Close();
                }
            }
        }

        dlg.gameObject.SetActive(true);
        dlg.OnShow();
        return (T)dlg;
    }

    public void CloseDialog<T>() where T : DlgPanel
    {
        DlgPanel dlg;
        if (mDialogs.TryGetValue(typeof(T), out dlg))
        {
            dlg.Close();
        }
    }
}
