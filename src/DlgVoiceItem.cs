/// <summary>
/// A button that shows a voice message.
/// </summary>
public class DlgVoiceItem : DlgButton
{
    public ChatVoiceItem VoiceItem { get; private set; }

    public void Show(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

    public void Init(ChatVoiceItem voiceItem)
    {
        VoiceItem = voiceItem;
    }
}
