/// <summary>
/// The main chat dialog; keeps the selected channel.
/// </summary>
public class DlgChatMain : DlgPanel
{
    public USER_CHANNEL_TYPE SelectedChannel { get; private set; }

    public void SelectUserChannel(USER_CHANNEL_TYPE channel)
    {
        SelectedChannel = channel;
    }
}
