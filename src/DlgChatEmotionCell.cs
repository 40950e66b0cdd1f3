/*
 * Grid cell that stores an emotion name and, when a sprite is assigned, shows it as an animation
 * at DlgChatEmotion's frame interval.
 */
using UnityEngine;

public class DlgChatEmotionCell : DlgGridCell
{
    public UISprite EmotionSprite;
    public string EmotionName;

    public void Init(string emotionName)
    {
        EmotionName = emotionName;

        if(EmotionSprite != null)
        {
            UEUITools.SetSpriteName(EmotionSprite, emotionName);
            UEUITools.MakeDynamicSprite(EmotionSprite, DlgChatEmotion.SPRITE_ANIM_DELTA_TIME);
        }
    }
}
