using UnityEngine;

/// <summary>
/// A panel inside another dialog; the code that owns it calls OnInit, and Tick runs every frame.
/// </summary>
public class DlgChild : MonoBehaviour
{
    public virtual void OnInit()
    {
    }

    void Update()
    {
        Tick();
    }

    protected virtual void Tick()
    {
    }
}
