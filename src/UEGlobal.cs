using System.Collections.Generic;
using Assets.Scripts.UI.common;

/// <summary>
/// Hands out the game's managers and data (null before UEGame exists), the string table and the
/// notice and message box shortcuts.
/// </summary>
public static class UEGlobal
{
    private static readonly Dictionary<string, string> mStrings = new Dictionary<string, string>
    {
        { "ARENA_FORBID", "Not allowed on the central server." },
        { "GENERAL_OP_FORBID", "Not allowed here." },
        { "FIREND_CHOOSE_ONE_FIRST", "Choose a player first." },
        { "CHAT_FOE_RECENT_KILL_TIME", "Last fight: " },
        { "HOST_CHANGE_PVPMODEL_ENOUGH_LV", "PVP mode can be changed from level {0}." },
        { "PK_MODEL_CD", "PVP mode can be changed again in {0}." },
        { "PK_VALUE_CLEAR_NEED_CASH", "Clear {0} PK points for {1} cash?" },
        { "PK_VALUE_NO", "You have no PK points to clear." },
        { "PK_VALUE_HAVE", "PK points lower your reputation." },
        { "PK_VALUE_NOT_HAVE", "You have no PK points." },
        { "SPEED_UNIT", "{0}/s" },
        { "CASH_NOT_ENOUGH", "Not enough cash." },
        { "CHANNEL_CROSS", "[Cross]" },
        { "PROFESSION_1", "Warrior" },
        { "PROFESSION_2", "Mage" },
        { "PROFESSION_3", "Archer" },
        { "MILITARY_STAGE_LEVEL", "Stage {0}, rank {1}" },
    };

    /// <summary>
    /// The text for the key; an unknown key is returned as it is.
    /// </summary>
    public static string GetString(string key)
    {
        string text;
        return mStrings.TryGetValue(key, out text) ? text : key;
    }

    public static UEGame GetGame()
    {
        return UEGame.Instance;
    }

    public static UIMan GetUIMan()
    {
        return GetGame() == null ? null : GetGame().UIMan;
    }

    public static UEFriendMan GetFriendMan()
    {
        return GetGame() == null ? null : GetGame().FriendMan;
    }

    public static UEChatMan GetChatMan()
    {
        return GetGame() == null ? null : GetGame().ChatMan;
    }

    public static UEHostPlayer GetHostPlayer()
    {
        return GetGame() == null ? null : GetGame().HostPlayer;
    }

    public static UEMilitaryTitleMan GetMilitaryTitleMan()
    {
        return GetGame() == null ? null : GetGame().MilitaryTitleMan;
    }

    public static UEVipInfo GetVipInfo()
    {
        return GetGame() == null ? null : GetGame().VipInfo;
    }

    public static UEHostCoolTime GetCoolTimeMan()
    {
        return GetGame() == null ? null : GetGame().CoolTimeMan;
    }

    public static UEHostTreasure GetHostTreasure()
    {
        return GetGame() == null ? null : GetGame().HostTreasure;
    }

    public static UEDungeon GetDungeon()
    {
        return GetGame() == null ? null : GetGame().Dungeon;
    }

    public static IUERealtime GetRealtime()
    {
        return GetGame() == null ? null : GetGame().Realtime;
    }

    public static bool IsServerCentral()
    {
        return GetGame() != null && GetGame().IsServerCentral;
    }

    public static int[] GetAdventureLVFinishedStates()
    {
        return GetGame() == null || GetGame().AdventureLVFinishedStates == null ? new int[0] : GetGame().AdventureLVFinishedStates;
    }

    /// <summary>
    /// The name the game knows for the role, or an empty string. The flag is kept for callers;
    /// nothing here reads it.
    /// </summary>
    public static string GetPlayerName(long roleid, bool reserved)
    {
        string name;
        return GetGame() != null && GetGame().PlayerNames.TryGetValue(roleid, out name) ? name : string.Empty;
    }

    public static void ShowNotify(string text, DlgTipMan.MessageType type)
    {
        GetUIMan().OpenDialog<DlgTipMan>(false).ShowMessage(text, type);
    }

    /// <summary>
    /// Opens the message box; its buttons close it and pass the button and the three infos to the
    /// callback. The three flags are kept for callers; nothing here reads them.
    /// </summary>
    public static void PopupMsgBox(DlgMsgBox.MB_STYLE style, string text, string title, DlgMsgBox.MsgBoxCallback callback, object info1, object info2, object info3, bool reserved1, bool reserved2, bool reserved3)
    {
        GetUIMan().OpenDialog<DlgMsgBox>(false).Show(style, text, title, callback, info1, info2, info3);
    }
}
