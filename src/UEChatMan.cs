using System.Collections.Generic;

/// <summary>
/// Channel names and colours, and the emoticons of the message being written.
/// </summary>
public class UEChatMan
{
    public const int MAX_EMOTION_COUNT = 4;

    private static readonly Dictionary<USER_CHANNEL_TYPE, string> mChannelColors = new Dictionary<USER_CHANNEL_TYPE, string>
    {
        { USER_CHANNEL_TYPE.CROSS, "ff9c00" },
    };

    private List<string> mEmotionInfos = new List<string>();

    public static string GetChannelName(USER_CHANNEL_TYPE channel)
    {
        return UEGlobal.GetString("CHANNEL_" + channel);
    }

    /// <summary>
    /// The text in the channel's NGUI colour, as [rrggbb]text[-].
    /// </summary>
    public static string GetChannelMsgWithColor(USER_CHANNEL_TYPE channel, string text)
    {
        return "[" + mChannelColors[channel] + "]" + text + "[-]";
    }

    /// <summary>
    /// Adds the emoticon to the message being written; index is its place, 0 to 3. False, with
    /// index -1, when the message already holds four.
    /// </summary>
    public bool AddEmotionInfo(string name, out int index)
    {
        if (mEmotionInfos.Count >= MAX_EMOTION_COUNT)
        {
            index = -1;
            return false;
        }
        mEmotionInfos.Add(name);
        index = mEmotionInfos.Count - 1;
        return true;
    }

    public List<string> GetEmotionInfos()
    {
        return mEmotionInfos;
    }
}
