/// <summary>
/// The host's cash.
/// </summary>
public class UEHostTreasure
{
    public long Cash;

    /// <summary>
    /// True when the cash covers need; left is what would remain. When it does not, showNotify
    /// tells the player. The third flag is kept for callers; nothing here reads it.
    /// </summary>
    public bool CheckCash(long need, ref long left, bool reserved, bool showNotify)
    {
        left = Cash - need;
        if (left >= 0)
        {
            return true;
        }
        if (showNotify)
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("CASH_NOT_ENOUGH"), DlgTipMan.MessageType.ERROR);
        }
        return false;
    }
}
