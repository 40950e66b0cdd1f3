/// <summary>
/// The voice clip of a chat message.
/// </summary>
public class ChatVoiceItem
{
    public string clip;

    public void HandleClickVoiceItem()
    {
        VoicePlayer.Play(clip);
    }
}
