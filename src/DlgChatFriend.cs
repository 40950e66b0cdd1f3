/// <summary>
/// The friend list dialog, opened when the block list or enemy list goes back.
/// </summary>
public class DlgChatFriend : DlgPanel
{
}
