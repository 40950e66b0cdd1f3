/*
 * Drives the game's dialogs without a real Unity scene. Main builds and registers the prefabs,
 * starts UEGame, then runs each scenario in a fixed order. Each scenario writes the managers
 * directly, opens a dialog through UIMan, sends NGUI messages to its widgets and prints labels,
 * notices and the requests GameServer recorded. All scenarios share one UEGame, one UIMan, the
 * chat manager's emoticon list and GameServer.Received, so later scenarios see what earlier ones
 * left behind.
 */
using System;
using System.Linq;
using System.Threading;
using UEEngine;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the prefabs, adds UEGame, fills the game state as the server's
/// replies would, opens each dialog, runs frames, clicks and prints what the widgets and the
/// server stand-in then hold.
/// </summary>
public static class Program
{
    public static void Main()
    {
        // This must run first: it registers the prefabs under UI/, which Scene.Spawn loads from.
        Scene.BuildPrefabs();
        // UEGame's Awake sets UEGame.Instance, creates the managers and starts the frame timer;
        // the returned component is what the scenarios fill as server replies would.
        UEGame game = Scene.StartGame();
        Engine();
        BlockList(game);
        Enemies(game);
        CrossBanner();
        EmotionPicker();
        HostInfo(game);
        DpsRows(game);
    }

    static void Engine()
    {
        Console.WriteLine("== Frame timing, zlib, vector text");
        // Runs 40 frames about 20 ms apart so the frame timer has frames and elapsed time to
        // measure before FPS and the delta are read.
        for (int i = 0; i < 40; ++i)
        {
            Host.RunFrame();
            Thread.Sleep(20);
        }
        Console.WriteLine("FPS " + UEGlobal.GetRealtime().FPS.ToString("0.0") + ", delta " + UEGlobal.GetRealtime().MilliDeltaTime.ToString("0.0") + " ms");

        byte[] source = System.Text.Encoding.UTF8.GetBytes(string.Concat(Enumerable.Repeat("cross-server chat ", 20)));
        // The source is "cross-server chat " repeated 20 times, which is 18 × 20 = 360 bytes, so
        // each packed buffer gets 424 bytes of room.
        byte[] packed = new byte[source.Length + 64];
        byte[] packedLevel = new byte[source.Length + 64];
        UEZLib.zLibCompress(packed, source);
        // The same input is compressed again with an explicit level of 9, to check that overload
        // separately.
        UEZLib.zLibCompress(packedLevel, source, 9);
        // The unpack buffers are exactly the source length, so SequenceEqual compares the round
        // trip byte for byte with the input.
        byte[] unpacked = new byte[source.Length];
        byte[] unpackedLevel = new byte[source.Length];
        UEZLib.zLibUnCompress(unpacked, packed);
        UEZLib.zLibUnCompress(unpackedLevel, packedLevel);
        Console.WriteLine("zlib: " + source.Length + " bytes, round trip " + unpacked.SequenceEqual(source) + ", at level 9 " + unpackedLevel.SequenceEqual(source));

        // Each value goes to its string form and back; both directions are printed, and only w is
        // printed from the decoded rotation.
        string vector = UEVector3Jason.SerilizeVector3(new Vector3(1, 2.5f, 0));
        string rotation = QuaternionJason.SerilizeQuaternion(new Quaternion { w = 0.5f, x = 0.5f, y = 0.5f, z = 0.5f });
        Console.WriteLine("Vector3 " + vector + " -> " + UEVector3Jason.DserializeVector3(vector) + ", Quaternion " + rotation + " -> w " + ((Quaternion)QuaternionJason.DserializeQuaternion(rotation)).w);
    }

    /// <summary>
    /// Returns the Text that DlgTipMan's last ShowMessage stored; a click that raises no notice
    /// leaves the earlier text in place, so callers read it right after the click they test.
    /// </summary>
    static string Notice()
    {
        return UEGlobal.GetUIMan().OpenDialog<DlgTipMan>(false).Text;
    }

    /// <summary>
    /// Stands in for NGUI input: SendMessage calls OnClick on the object's components, such as
    /// DlgButton's callback or DlgGridCell's selection of itself in its view.
    /// </summary>
    static void Click(Component widget)
    {
        widget.gameObject.SendMessage("OnClick");
    }

    static void BlockList(UEGame game)
    {
        Console.WriteLine("== Block list");
        // Three blocked players are added before the dialog opens, so UpdateView builds one cell
        // per entry.
        game.FriendMan.GetBlackList().Add(new UEFriendMan.BLACK { id = 1001, name = "Ashen" });
        game.FriendMan.GetBlackList().Add(new UEFriendMan.BLACK { id = 1002, name = "Brisk" });
        game.FriendMan.GetBlackList().Add(new UEFriendMan.BLACK { id = 1003, name = "Corvo" });
        DlgChatBlack dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatBlack>();
        dlg.UpdateView();
        Console.WriteLine("cells: " + string.Join(", ", dlg.ChatBlackView.GetComponentsInChildren<DlgChatBlackCell>().Select(c => c.NameLabel.text)));
        // Add friend is clicked before any cell has been clicked since UpdateView, then again
        // after selecting the second cell and deleting.
        Click(dlg.AddFriendBtn);
        Console.WriteLine("Add friend, nothing selected: " + Notice());
        Click(dlg.ChatBlackView.GetComponentsInChildren<DlgChatBlackCell>()[1]);
        Click(dlg.DeleteBtn);
        Click(dlg.AddFriendBtn);
        // The central-server flag is set only for this one click and cleared afterwards so that
        // later clicks and scenarios run on a normal server.
        game.IsServerCentral = true;
        Click(dlg.AddFriendBtn);
        Console.WriteLine("Add friend on the central server: " + Notice());
        game.IsServerCentral = false;
        // The map is the chaos maze only for the next click and goes back to 0 afterwards, for the
        // same reason.
        game.HostPlayer.MapID = UEPlayerUtil.CHAOS_MAZE_MAP_ID;
        Click(dlg.AddFriendBtn);
        Console.WriteLine("Add friend in the chaos maze: " + Notice());
        game.HostPlayer.MapID = 0;
        // Prints every request recorded so far.
        Console.WriteLine("server received: " + string.Join("; ", GameServer.Received));
        Click(dlg.BackButton);
        // Shows whether Back hid the block list and whether the friend list is now shown.
        Console.WriteLine("after Back: block list shown " + dlg.IsShow() + ", friend list shown " + UEGlobal.GetUIMan().OpenDialog<DlgChatFriend>().IsShow());
    }

    static void Enemies(UEGame game)
    {
        Console.WriteLine("== Recent enemies");
        // Enemy fight times are server Unix seconds; GetServDateTime shifts them to UTC+8 with
        // this value, so each one shows eight hours ahead of UTC.
        game.ServerTimeZone = 8;
        game.FriendMan.GetEnemies().Add(new UEFriendMan.ENEMY { id = 2001, name = "Drake", pktime = 1765600000 });
        game.FriendMan.GetEnemies().Add(new UEFriendMan.ENEMY { id = 2002, name = "Ember", pktime = 1765700000 });
        DlgChatFoe dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatFoe>();
        dlg.UpdateView();
        foreach (DlgChatFoeCell cell in dlg.ChatFoeView.GetComponentsInChildren<DlgChatFoeCell>())
        {
            Console.WriteLine("cell: " + cell.NameLabel.text + " | " + cell.NewMsg.text);
        }
        Click(dlg.BackButton);
        Console.WriteLine("after Back: enemy list shown " + dlg.IsShow() + ", friend list shown " + UEGlobal.GetUIMan().OpenDialog<DlgChatFriend>().IsShow());
    }

    static void CrossBanner()
    {
        Console.WriteLine("== Cross-server banner");
        // The banner is spawned, not opened through UIMan, so this code plays its owner and calls
        // OnInit itself; time is set before that single OnInit call.
        DlgChatCross cross = Scene.Spawn<DlgChatCross>();
        cross.time = 0.3f;
        cross.OnInit();
        // Three messages are queued: a text one, a voice one and one with no sender; for the last,
        // GetShowPlayerName gives an empty string, as for a system message.
        cross.AddRunMessage(new ChatMsg { channel = USER_CHANNEL_TYPE.CROSS, senderName = "Fenna", msg = "Raid at eight?" });
        cross.AddRunMessage(new ChatMsg { channel = USER_CHANNEL_TYPE.CROSS, senderName = "Garth", voiceItem = new ChatVoiceItem { clip = "voice-7731" } });
        cross.AddRunMessage(new ChatMsg { channel = USER_CHANNEL_TYPE.CROSS, msg = "Server maintenance at noon." });
        // Fourteen frames about 100 ms apart; each frame prints the label text, its position and
        // whether the background and the voice button are active.
        for (int i = 0; i < 14; ++i)
        {
            Host.RunFrame();
            Console.WriteLine("frame " + i + ": " + cross.bgRichLabel.Label.text + " at " + cross.bgRichLabel.transform.localPosition + ", background " + cross.background.gameObject.activeSelf + ", voice " + cross.dlgVoiceItem.gameObject.activeSelf);
            // The voice button is clicked only while VoicePlayer.Played is empty, at the first
            // frame where the button shows.
            if (cross.dlgVoiceItem.gameObject.activeSelf && VoicePlayer.Played.Count == 0)
            {
                Click(cross.dlgVoiceItem);
                Console.WriteLine("voice clicked, voice player played: " + string.Join(", ", VoicePlayer.Played));
            }
            Thread.Sleep(100);
        }
        // The open button's effect is read as the channel that DlgChatMain has selected.
        Click(cross.openCrossBtn);
        Console.WriteLine("open button: chat main shown on " + UEGlobal.GetUIMan().OpenDialog<DlgChatMain>().SelectedChannel);
    }

    static void EmotionPicker()
    {
        Console.WriteLine("== Emoticon picker");
        // The prefab holds five emoticon names.
        DlgChatEmotion dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatEmotion>();
        DlgChatEmotionCell[] cells = dlg.EmotionView.GetComponentsInChildren<DlgChatEmotionCell>();
        foreach (DlgChatEmotionCell cell in cells)
        {
            UISpriteAnimation anim = cell.EmotionSprite.GetComponent<UISpriteAnimation>();
            Console.WriteLine("cell: " + cell.EmotionSprite.spriteName + ", animated at " + anim.framesPerSecond + " frames a second");
        }
        // Only the first four cells are clicked. AddEmotionInfo accepts at most MAX_EMOTION_COUNT
        // (4) per message; a fifth pick would return false with index -1.
        for (int i = 0; i < 4; ++i)
        {
            Click(cells[i]);
            Console.WriteLine("picked " + cells[i].EmotionName + ": message holds " + string.Join(" ", UEGlobal.GetChatMan().GetEmotionInfos()) + ", picker open " + dlg.IsShow());
        }
    }

    static void HostInfo(UEGame game)
    {
        Console.WriteLine("== Host info");
        // All host fields are written before the dialog opens, because a dialog fills itself in
        // OnShow on each open.
        UEHostPlayer host = game.HostPlayer;
        host.Name = "Ilsa";
        host.Profession = 2;
        host.Gender = 1;
        host.Level = 42;
        host.FightPower = 18250;
        host.MaxHP = 9600;
        host.Fatigue = 130;
        host.Flowers = 17;
        host.PKValue = 4;
        host.PKMask = UENetDef.PVP_ATTACK_MODEL.PVPMODEL_CONSORTIA;
        host.MilitaryTitleBigLevel = 3;
        host.MilitaryTitleSmallLevel = 2;
        host.ExtProp = new UEHostPlayer.EXT_PROP { dmgHigh = 820, def = 410, attack = 760, armor = 300, luckDmgRate = 12, critRate = 9, impairCritRate = 4, critDmgRatio = 1.5f, impairCritDmgRatio = 0.25f };
        game.VipInfo.VipLevel = 5;
        game.AdventureLVFinishedStates = new int[] { 2, 1, 3 };
        game.MilitaryTitleMan.GetHostMedalProps().Add("attack +120");
        game.HostTreasure.Cash = 30;
        // The switch object is a process-wide singleton, so the VIP function stays on for the rest
        // of the run.
        UEFunctionSwtich.Get().SetFuncSwitch(UEFunctionSwtich.FUNC_TYPE.FUNC_OPEN_VIP, true);
        game.CoolTimeMan.StartCoolTime(9, 1500);

        DlgHostInfo dlg = UEGlobal.GetUIMan().OpenDialog<DlgHostInfo>();
        Console.WriteLine("labels: " + string.Join(" | ", new UILabel[] { dlg._nameLabel, dlg._professionLabel, dlg._powerLabel, dlg._vipLabel, dlg._hpLabel, dlg._dmgLabel, dlg._defLabel, dlg._attackLabel, dlg._armerLabel, dlg._luckDmgLabel, dlg._critRateLabel, dlg._impairLabel, dlg._critDmgLabel, dlg._impairCritDmgLabel, dlg.FlowerNum, dlg.MilitaryLevelDesc }.Select(l => l.text)));
        Console.WriteLine("sprites: " + dlg._icon.spriteName + ", " + dlg._prpfessionSp.spriteName + ", " + dlg.MilitarySprite.spriteName + "; VIP button " + dlg.VipBtn.gameObject.activeSelf + ", kill mode " + dlg._killMode.activeSelf);
        Console.WriteLine("fatigue nodes: " + string.Join(", ", dlg.FatigueLevel.Select((node, i) => node.activeSelf + " " + dlg.FatigueValue[i].text)));
        Console.WriteLine("stars: " + string.Join(", ", dlg._adventureStarGrid.GetComponentsInChildren<UISprite>().Select(s => s.spriteName)));
        // Four frames 600 ms apart, about 2.4 s in all, let the cool-down label and the ready flag
        // be watched as the cool-down started above runs.
        for (int i = 0; i < 4; ++i)
        {
            Host.RunFrame();
            Console.WriteLine("frame " + i + ": PK " + dlg.PKValueLabel.text + " (" + dlg.PKDetailLabel.text + "), cool-down label " + dlg.CoolTimeLabel.gameObject.activeSelf + " " + dlg.CoolTimeLabel.text + ", ready " + dlg.CoolTimeFlag.gameObject.activeSelf);
            if (i == 0)
            {
                // The kill-mode button is clicked once, on the first frame, while the cool-down is
                // running.
                Click(dlg._killChangeBtn);
                Console.WriteLine("kill button during cool-down: " + Notice());
            }
            Thread.Sleep(600);
        }

        Click(dlg._killChangeBtn);
        Click(dlg._peaceChangeBtn);
        // The level drops from 42 to 20 so the next peace click shows a notice.
        host.Level = 20;
        Click(dlg._peaceChangeBtn);
        Console.WriteLine("peace button at level 20: " + Notice());
        // The printed cost of 40 is 4 PK points times the cost_per_pk_point of 10 from UEDataUtil,
        // more than the 30 cash held.
        Click(dlg.PKValueReduceBtn);
        Console.WriteLine("clear PK with 30 cash, cost 40: " + Notice());
        // With 100 cash the cost is covered, so this click opens DlgMsgBox.
        game.HostTreasure.Cash = 100;
        Click(dlg.PKValueReduceBtn);
        DlgMsgBox box = UEGlobal.GetUIMan().OpenDialog<DlgMsgBox>(false);
        Console.WriteLine("box: " + box.TextLabel.text);
        // The same box instance is answered twice: Cancel first, then OK after the button opens it
        // again.
        Click(box.CancelBtn);
        Click(dlg.PKValueReduceBtn);
        Click(box.OkBtn);
        // The first two recorded entries are skipped.
        Console.WriteLine("server received: " + string.Join("; ", GameServer.Received.Skip(2)));

        // DlgButton maps OnPress(true) to its down callback and OnPress(false) to its up callback,
        // so the tip is checked while held and after release.
        dlg.FlowerBtn.gameObject.SendMessage("OnPress", true);
        Console.WriteLine("flower tip while pressed " + dlg.FlowerTipObj.activeSelf);
        dlg.FlowerBtn.gameObject.SendMessage("OnPress", false);
        Console.WriteLine("flower tip after release " + dlg.FlowerTipObj.activeSelf);
        Click(dlg._detailBtn);
        Console.WriteLine("detail: DlgPlayerProp in " + UEGlobal.GetUIMan().OpenDialog<DlgPlayerProp>(false).DisplayMode + " mode");
        Click(dlg.MilitaryBtn);
        Console.WriteLine("military: " + string.Join(", ", UEGlobal.GetUIMan().OpenDialog<DlgHostMedalPropPreview>(false).Props));
        Click(dlg.VipBtn);
        Console.WriteLine("VIP: DlgChargeMain on tab " + UEGlobal.GetUIMan().OpenDialog<DlgChargeMain>(false).CurTab);
        Click(dlg._fightPowerUpBtn);
        Click(dlg.ChangeNameBtn);
        Console.WriteLine("fight power tip shown " + UEGlobal.GetUIMan().OpenDialog<DlgFightPointTip>(false).IsShow() + ", rename shown " + UEGlobal.GetUIMan().OpenDialog<DlgChangeName>(false).IsShow());
        // The central-server flag applies only to the first adventure click.
        game.IsServerCentral = true;
        Click(dlg._adventureBtn);
        Console.WriteLine("adventure on the central server: " + Notice());
        game.IsServerCentral = false;
        Click(dlg._adventureBtn);
        Console.WriteLine("adventure: host info shown " + dlg.IsShow() + ", DlgAdventureMain on " + UEGlobal.GetUIMan().OpenDialog<DlgAdventureMain>(false).SubPanel);
        // Host info is opened again, since the line before printed whether the adventure click hid
        // it.
        UEGlobal.GetUIMan().OpenDialog<DlgHostInfo>();
        Click(dlg.FatigueReduceBtn);
        Console.WriteLine("fatigue: host info shown " + dlg.IsShow() + ", DlgFatigueClear shown " + UEGlobal.GetUIMan().OpenDialog<DlgFatigueClear>(false).IsShow());
    }

    static void DpsRows(UEGame game)
    {
        Console.WriteLine("== Dungeon DPS rows");
        // Row names are looked up by roleid, so ids 1 to 3 match the battle entries added below.
        game.PlayerNames[1] = "Ilsa";
        game.PlayerNames[2] = "Jory";
        game.PlayerNames[3] = "Kest";
        game.Dungeon.used_time_Battle = 3;
        // The first pass has one entry whose damage is the whole of allDamage.
        game.Dungeon.battleInfos.Add(new UEDungeon.BattleInfo { roleid = 1, prof = 2, gender = 1, damage = 2000 });
        game.Dungeon.allDamage = 2000;
        PrintRows(game, 1);
        // Entries are added highest damage first, the order that battleInfos holds.
        game.Dungeon.battleInfos.Add(new UEDungeon.BattleInfo { roleid = 2, prof = 1, gender = 0, damage = 1234 });
        game.Dungeon.battleInfos.Add(new UEDungeon.BattleInfo { roleid = 3, prof = 3, gender = 1, damage = 500 });
        game.Dungeon.allDamage = 5000;
        PrintRows(game, 3);
    }

    /// <summary>
    /// Spawns one row per entry and calls Init with the entry, its index and the row count. With
    /// one row only the solo DPS label is read; otherwise the team DPS label and its percent are
    /// read.
    /// </summary>
    static void PrintRows(UEGame game, int count)
    {
        for (int i = 0; i < count; ++i)
        {
            DlgInstanceDPSRankCell row = Scene.Spawn<DlgInstanceDPSRankCell>();
            row.Init(game.Dungeon.battleInfos[i], i, count);
            string dps = count == 1 ? row.SingleDPSLabel.text : row.TeamDPSLabel.text + " " + row.TeamDPSPercentLabel.text;
            Console.WriteLine("row " + row.rankLabel.text + ": " + row.playerName.text + ", " + row.prop.spriteName + ", " + dps + ", bar " + row.harmProgress.value);
        }
    }
}
