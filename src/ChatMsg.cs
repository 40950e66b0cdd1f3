/// <summary>
/// One chat message: text, or voice when voiceItem is set.
/// </summary>
public class ChatMsg
{
    public USER_CHANNEL_TYPE channel;
    public string msg;
    public ChatVoiceItem voiceItem;

    /// <summary>
    /// Empty for a system message.
    /// </summary>
    public string senderName;

    public string GetShowPlayerName()
    {
        return senderName ?? string.Empty;
    }
}
