/// <summary>
/// Shows notices to the player; keeps the last one shown.
/// </summary>
public class DlgTipMan : DlgPanel
{
    public enum MessageType
    {
        ERROR,
    }

    public string Text { get; private set; }
    public MessageType Type { get; private set; }

    public void ShowMessage(string text, MessageType type)
    {
        Text = text;
        Type = type;
    }
}
