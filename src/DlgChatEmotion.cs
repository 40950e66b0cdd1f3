/*
 * Shows a grid of emotion sprites named by emotionNames. Picking one passes its name to the chat
 * manager's AddEmotionInfo and may close the panel.
 */
using UEEngine;

public class DlgChatEmotion : DlgPanel
{
    public bool CloseOnSelect = false;
    /// <summary>
    /// Frame interval that cells use for animated emotion sprites.
    /// </summary>
    public const float SPRITE_ANIM_DELTA_TIME = 0.2f;

    public string[] emotionNames = null;
    public DlgGridView EmotionView;

    public override void OnInit()
    {
        base.OnInit();

        if(emotionNames != null)
        {
            EmotionView.Init(emotionNames.Length, OnCreateCell, OnSelectCell);
            EmotionView.UpdateView();
        }
    }

    void OnCreateCell(DlgGridCell cell, int index)
    {
        DlgChatEmotionCell cellObj = cell as DlgChatEmotionCell;
        if(cellObj != null)
        {
            cellObj.Init(emotionNames[index]);
        }
    }

    /// <summary>
    /// The panel closes when CloseOnSelect is set, when the returned index equals 3, or when
    /// AddEmotionInfo returns false; otherwise it stays open for further picks.
    /// </summary>
    void OnSelectCell(DlgGridCell cell, int index)
    {
        DlgChatEmotionCell cellObj = cell as DlgChatEmotionCell;
        if (cellObj != null && UEGlobal.GetChatMan() != null)
        {
            int emotionIndex = 0;
            bool result = UEGlobal.GetChatMan().AddEmotionInfo(cellObj.EmotionName, out emotionIndex);

            if (CloseOnSelect)
            {
                Close();
                return;
            }
            
            if (emotionIndex == 3)
            {
                Close();
                return;
            }
            
            if (!result)
            {
                Close();
            }
        }
    }
}
