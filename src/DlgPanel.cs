using UnityEngine;

/// <summary>
/// Base of every dialog that UIMan opens: set up once by OnInit, filled by OnShow on each open and
/// updated by Tick every frame while shown.
/// </summary>
public class DlgPanel : MonoBehaviour
{
    public DlgButton BackButton;

    public virtual void OnInit()
    {
        if (BackButton != null)
        {
            BackButton.SetOnClickCallback(BackButtonOnClick);
        }
    }

    public virtual void OnShow()
    {
    }

    void Update()
    {
        Tick();
    }

    protected virtual void Tick()
    {
    }

    protected virtual void BackButtonOnClick()
    {
        Close();
    }

    protected virtual void OnDestroy()
    {
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public bool IsShow()
    {
        return gameObject.activeSelf;
    }
}
