/// <summary>
/// Text formats shared by the dialogs.
/// </summary>
public static class UIUtility
{
    public static string FormatVipText(string level)
    {
        return "VIP" + level;
    }

    /// <summary>
    /// Seconds as mm:ss, or hh:mm:ss from an hour up; 61 gives "01:01".
    /// </summary>
    public static string TimeToString(int seconds)
    {
        string text = (seconds / 60 % 60).ToString("00") + ":" + (seconds % 60).ToString("00");
        return seconds >= 3600 ? (seconds / 3600).ToString("00") + ":" + text : text;
    }
}
