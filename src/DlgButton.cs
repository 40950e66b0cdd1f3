/*
 * Turns NGUI's OnClick and OnPress(bool) messages into three stored callbacks. Each setter
 * replaces the callback it had before, and a null callback makes the message do nothing.
 */
using UnityEngine;

/// <summary>
/// A button that runs its callbacks on NGUI's OnClick and OnPress messages.
/// </summary>
public class DlgButton : MonoBehaviour
{
    private System.Action mOnClick;
    private System.Action mOnPressDown;
    private System.Action mOnPressUp;

    public void SetOnClickCallback(System.Action callback)
    {
        mOnClick = callback;
    }

    public void SetOnPressDownCallback(System.Action callback)
    {
        mOnPressDown = callback;
    }

    public void SetOnPressUpCallback(System.Action callback)
    {
        mOnPressUp = callback;
    }

    void OnClick()
    {
        if (mOnClick != null)
        {
            mOnClick();
        }
    }

    void OnPress(bool isPressed)
    {
        // True runs the down callback and false the up one, so a full press gives two messages.
        System.Action callback = isPressed ? mOnPressDown : mOnPressUp;
        if (callback != null)
        {
            callback();
        }
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
