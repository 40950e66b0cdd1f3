/// <summary>
/// The chat channels a message can be sent on.
/// </summary>
public enum USER_CHANNEL_TYPE
{
    CROSS,
}
