/// <summary>
/// A message box; OK and Cancel close it and answer the callback.
/// </summary>
public class DlgMsgBox : DlgPanel
{
    public enum MB_STYLE
    {
        YES_NO,
    }

    public enum MB_BUTTON
    {
        OK,
        CANCEL,
    }

    public delegate void MsgBoxCallback(MB_BUTTON btn, object info1, object info2, object info3);

    public UILabel TextLabel;
    public UILabel TitleLabel;
    public DlgButton OkBtn;
    public DlgButton CancelBtn;

    private MsgBoxCallback mCallback;
    private object[] mInfos;

    /// <summary>
    /// The buttons are wired once here. Show only fills the labels and stores the callback, so each
    /// reuse of the box replaces the earlier callback and infos.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        OkBtn.SetOnClickCallback(() => Answer(MB_BUTTON.OK));
        CancelBtn.SetOnClickCallback(() => Answer(MB_BUTTON.CANCEL));
    }

    public void Show(MB_STYLE style, string text, string title, MsgBoxCallback callback, object info1, object info2, object info3)
    {
        TextLabel.text = text;
        TitleLabel.text = title;
        mCallback = callback;
        mInfos = new object[] { info1, info2, info3 };
    }

    private void Answer(MB_BUTTON btn)
    {
        // The box closes before the callback runs, so a callback that reopens this box is not
        // hidden by this answer.
        Close();
        if (mCallback != null)
        {
            // If the box is answered before any Show, mCallback is null and this branch is
            // skipped, so the unset mInfos is never read.
            mCallback(btn, mInfos[0], mInfos[1], mInfos[2]);
        }
    }
}
