using System.Collections.Generic;
using UEEngine;
using UnityEngine;

/// <summary>
/// The start: the host adds it to a GameObject. Awake creates the managers that UEGlobal hands
/// out and starts the frame timer; the host fills them with what the server sends.
/// </summary>
public class UEGame : MonoBehaviour
{
    public static UEGame Instance { get; private set; }

    public UIMan UIMan;
    public UEFriendMan FriendMan;
    public UEChatMan ChatMan;
    public UEHostPlayer HostPlayer;
    public UEMilitaryTitleMan MilitaryTitleMan;
    public UEVipInfo VipInfo;
    public UEHostCoolTime CoolTimeMan;
    public UEHostTreasure HostTreasure;
    public UEDungeon Dungeon;
    public UERealtime Realtime;

    /// <summary>
    /// From the login data: the server is the central one, and its time zone in hours east of UTC.
    /// </summary>
    public bool IsServerCentral;
    public int ServerTimeZone;

    public int[] AdventureLVFinishedStates = new int[0];
    public Dictionary<long, string> PlayerNames = new Dictionary<long, string>();

    void Awake()
    {
        Instance = this;
        UIMan = new UIMan();
        FriendMan = new UEFriendMan();
        ChatMan = new UEChatMan();
        HostPlayer = new UEHostPlayer();
        MilitaryTitleMan = new UEMilitaryTitleMan();
        VipInfo = new UEVipInfo();
        CoolTimeMan = new UEHostCoolTime();
        HostTreasure = new UEHostTreasure();
        Dungeon = new UEDungeon();
        Realtime = new UERealtime();
        Realtime.Start();
    }

    void Update()
    {
        Realtime.Update();
    }

    void OnDestroy()
    {
        if (Instance == this)
        {
            Instance = null;
        }
    }

    /// <summary>
    /// Server Unix seconds to the date and time in the server's time zone.
    /// </summary>
    public System.DateTime GetServDateTime(int seconds)
    {
        return System.DateTimeOffset.FromUnixTimeSeconds(seconds).ToOffset(System.TimeSpan.FromHours(ServerTimeZone)).DateTime;
    }
}
