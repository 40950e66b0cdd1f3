/*
 * Scrolls chat messages across a banner one at a time. AddRunMessage queues messages. While a run
 * is in progress, each Tick moves the label from fromPos toward mToPos over time seconds. When
 * idle, Tick takes the next message, sets its text and voice item, and calls StartRun. Tick,
 * StartRun and EndRun share mIsRunning, mStartTime, mToPos and mCurMsg, and EndRun hides the
 * background and clears the current message. The cross button opens the main chat on the cross
 * channel, and the voice item forwards clicks to the current message's voice item.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UEEngine;

public class DlgChatCross : DlgChild
{
    /// <summary>
    /// Messages wait here first in, first out; Tick removes at most one per call, and only when
    /// idle.
    /// </summary>
    Queue<ChatMsg> mMsgs = new Queue<ChatMsg>();
   

    public UISprite background;
    public DlgBgRichLabel bgRichLabel;

    public Vector3 fromPos;
    /// <summary>
    /// Extra distance, added to the label and background widths, that the label travels past its
    /// start.
    /// </summary>
    public float gap = 2f;
    public float time = 3f;

    // Tween
    public int tweenGroupID = 1;
    public DlgVoiceItem dlgVoiceItem;
    public DlgButton openCrossBtn;
    public GameObject tweenNode;
    
    /// <summary>
    /// The end point, set per message in StartRun and reused by EndRun.
    /// </summary>
    private Vector3 mToPos;
    private float mStartTime;
    private float mPassTime;
    private bool mIsRunning;
    private ChatMsg mCurMsg = null;

    public override void OnInit()
    {
        base.OnInit();

        if (dlgVoiceItem != null)
        {
            dlgVoiceItem.SetOnClickCallback(OnClickVoiceItem);

            dlgVoiceItem.Show(false);
        }

        if (openCrossBtn != null)
        {
            openCrossBtn.SetOnClickCallback(OpenCrossBtnOnClick);
        }

        // Starts hidden unless a run is already in progress.
        ShowBackground(mIsRunning);
    }

    void OpenCrossBtnOnClick()
    {
        DlgChatMain dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatMain>();
        if (dlg != null)
        {
            dlg.SelectUserChannel(USER_CHANNEL_TYPE.CROSS);
        }
    }

    protected void OnClickVoiceItem()
    {
        UEEngine.UELogMan.LogError("click audio cell!  " + (mCurMsg != null) + (mCurMsg != null && mCurMsg.voiceItem != null));

        if (mCurMsg != null && mCurMsg.voiceItem != null)
        {
            mCurMsg.voiceItem.HandleClickVoiceItem();
        }
    }

    protected override void Tick()
    {
        base.Tick();

        if (mIsRunning)
        {
            // Unscaled real time, so the scroll speed does not follow Time.timeScale.
            mPassTime = Time.realtimeSinceStartup - mStartTime;
            // With time = 3 and 1.5 seconds passed, t = 0.5 and the label sits halfway between
            // fromPos and mToPos.
            float t = Mathf.InverseLerp(0f, time, mPassTime);
            t = TrimNum(t, 0, 1);

            SetPos(Vector3.Lerp(fromPos, mToPos, t));

            // Because t is clamped, it lands exactly on 1 once the elapsed time reaches time, so
            // the run ends on that tick.
            if (t == 1f)
            {
                EndRun();
            }
        }
        else
        {
            // Idle: start the next message if one is waiting.
            if (mMsgs.Count > 0)
            {
                mCurMsg = mMsgs.Dequeue();
                if (mCurMsg.voiceItem != null)
                {
                    if (dlgVoiceItem != null)
                    {
                        dlgVoiceItem.Show();
                    }
                    if (dlgVoiceItem != null && mCurMsg != null)
                    {
                        dlgVoiceItem.Init(mCurMsg.voiceItem);
                    }
                }
                else
                {
                    if (dlgVoiceItem != null)
                    {
                        dlgVoiceItem.Hide();
                    }
                }

                if (bgRichLabel != null)
                {
                    if (mCurMsg.voiceItem != null)
                    {
                        // A voice message shows only the channel tag and sender, since the voice
                        // item stands for its content. An empty sender name drops the colon.
                        bgRichLabel.SetText(UEChatMan.GetChannelMsgWithColor(mCurMsg.channel, UEChatMan.GetChannelName(mCurMsg.channel)) + mCurMsg.GetShowPlayerName() + (string.IsNullOrEmpty(mCurMsg.GetShowPlayerName()) ? "" : ":"));
                    }
                    else
                    {
                        bgRichLabel.SetText(UEChatMan.GetChannelMsgWithColor(mCurMsg.channel, UEChatMan.GetChannelName(mCurMsg.channel)) + mCurMsg.GetShowPlayerName() + (string.IsNullOrEmpty(mCurMsg.GetShowPlayerName()) ? "" : (":" + UEChatMan.GetChannelMsgWithColor(mCurMsg.channel, mCurMsg.msg))));
                    }
                }

                StartRun();
            }
            else
            {
                // With an empty queue, every idle tick keeps the background hidden and the label
                // at mToPos.
                EndRun();
            }
        }
    }

    private void StartRun()
    {
        mStartTime = Time.realtimeSinceStartup;

        if(bgRichLabel != null)
        {
            // The label moves left by its own width plus the background width plus gap. For
            // example, fromPos.x = 0 with widths 300 and 200 and gap 2 gives mToPos.x = -502.
            // Without a label, the previous mToPos is kept.
            mToPos = fromPos - new Vector3(bgRichLabel.Width + background.width + gap, 0, 0);
        }
        
        SetPos(fromPos);
        mIsRunning = true;

        ShowBackground(true);

        if (tweenNode != null)
        {
            UEUITools.PlayTween(tweenNode, tweenGroupID, true, false);
        }
    }

    public void EndRun()
    {
        mIsRunning = false;
        SetPos(mToPos);

        ShowBackground(false);

        mCurMsg = null;
    }

    private void SetPos(Vector3 pos)
    {
        if (bgRichLabel != null)
        {
            bgRichLabel.transform.localPosition = pos;
        }
    }

    public void AddRunMessage(ChatMsg info)
    {
        if(mMsgs != null)
        {
            mMsgs.Enqueue(info);
        }      
    }

    /// <summary>
    /// Clamps num into min..max, so (1.2, 0, 1) gives 1 and (-0.1, 0, 1) gives 0.
    /// </summary>
    private float TrimNum(float num, float min, float max)
    {
        if(num < min)
        {
            return min;
        }

        if(num > max)
        {
            return max;
        }
        else
        {
            return num;
        }
    }

    private void ShowBackground(bool isShow)
    {
        if(background != null)
        {
            background.gameObject.SetActive(isShow);
        }
    }
}
