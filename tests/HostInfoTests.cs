/*
 * Drives the host player's info dialog over a host set up in the constructor, checking what it
 * fills when opened, what it refreshes each frame, and which requests or dialogs its buttons lead
 * to. Cooldown 9 in the cooldown manager holds back a switch to kill mode and is counted down on
 * the dialog; buttons acting beyond the dialog are refused on the central server and the chaos
 * maze map.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class HostInfoTests : GameTest
{
    private readonly UEHostPlayer mHost;

    public HostInfoTests()
    {
        // Every test starts from this host: profession 2, gender 1, level 42 (past the PVP
        // threshold of 30), 4 PK points, PVPMODEL_CONSORTIA mode, which shows the kill marker, and
        // 100 cash.
        mHost = mGame.HostPlayer;
        mHost.Name = "Ilsa";
        mHost.Profession = 2;
        mHost.Gender = 1;
        mHost.Level = 42;
        mHost.PKValue = 4;
        mHost.PKMask = UENetDef.PVP_ATTACK_MODEL.PVPMODEL_CONSORTIA;
        mGame.HostTreasure.Cash = 100;
    }

    private DlgHostInfo Open()
    {
        return UEGlobal.GetUIMan().OpenDialog<DlgHostInfo>();
    }

    [Fact]
    public void ShowFillsLabelsFatigueStarsVipAndMilitary()
    {
        mHost.FightPower = 18250;
        mHost.Fatigue = 250;
        mHost.Flowers = 17;
        mHost.MilitaryTitleBigLevel = 3;
        mHost.MilitaryTitleSmallLevel = 2;
        mHost.ExtProp = new UEHostPlayer.EXT_PROP { dmgHigh = 820, luckDmgRate = 12, critDmgRatio = 1.5f, impairCritDmgRatio = 0.25f };
        mGame.VipInfo.VipLevel = 5;
        mGame.AdventureLVFinishedStates = new int[] { 2, 1, 3 };
        UEFunctionSwtich.Get().SetFuncSwitch(UEFunctionSwtich.FUNC_TYPE.FUNC_OPEN_VIP, false);

        DlgHostInfo dlg = Open();
        // Profession 2 reads Mage, and the crit ratios 1.5 and 0.25 show as 150% and 25%.
        Assert.Equal(new[] { "Ilsa", "Mage", "18250", "VIP5", "820", "12", "150%", "25%", "17", "Stage 3, rank 2" },
            new[] { dlg._nameLabel, dlg._professionLabel, dlg._powerLabel, dlg._vipLabel, dlg._dmgLabel, dlg._luckDmgLabel, dlg._critDmgLabel, dlg._impairCritDmgLabel, dlg.FlowerNum, dlg.MilitaryLevelDesc }.Select(l => l.text));
        Assert.Equal(new[] { "head_2_1", "prof_2", "military_3_2" }, new[] { dlg._icon, dlg._prpfessionSp, dlg.MilitarySprite }.Select(s => s.spriteName));
        // Fatigue 250 lights only the third level marker and its value label.
        Assert.Equal(new[] { false, false, true }, dlg.FatigueLevel.Select(n => n.activeSelf));
        Assert.Equal("250", dlg.FatigueValue[2].text);
        // Substring drops the five-character prefix shared by the star sprites, so only the colour
        // part is compared.
        Assert.Equal(new[] { "gold", "gold", "white", "gray", "gray", "gray" }, dlg._adventureStarGrid.GetComponentsInChildren<UISprite>().Select(s => s.spriteName.Substring(5)));
        // With the VIP function switched off, the VIP button and icon are hidden, though the level
        // label is filled.
        Assert.False(dlg.VipBtn.gameObject.activeSelf);
        Assert.False(dlg.VipInfoIco.gameObject.activeSelf);
        Assert.True(dlg._killMode.activeSelf);
        Assert.False(dlg._peaceMode.activeSelf);
        Assert.False(dlg.FlowerTipObj.activeSelf);
    }

    [Fact]
    public void TickKeepsPkValueAndCountsDownUntilReady()
    {
        DlgHostInfo dlg = Open();
        Host.RunFrame();
        // With no cooldown the ready flag shows; 1900 ms of cooldown hides it and shows 00:01, the
        // whole seconds left.
        Assert.True(dlg.CoolTimeFlag.gameObject.activeSelf);
        mGame.CoolTimeMan.StartCoolTime(9, 1900);
        Host.RunFrame();
        Assert.Equal("4", dlg.PKValueLabel.text);
        Assert.Equal("PK points lower your reputation.", dlg.PKDetailLabel.text);
        Assert.Equal("00:01", dlg.CoolTimeLabel.text);
        Assert.False(dlg.CoolTimeFlag.gameObject.activeSelf);

        // Each frame rereads the PK value and picks its detail text; 0.9 s left still reads 00:00.
        mHost.PKValue = 0;
        Thread.Sleep(1000);
        Host.RunFrame();
        Assert.Equal("0", dlg.PKValueLabel.text);
        Assert.Equal("You have no PK points.", dlg.PKDetailLabel.text);
        Assert.Equal("00:00", dlg.CoolTimeLabel.text);
        Thread.Sleep(1000);
        Host.RunFrame();
        Assert.True(dlg.CoolTimeFlag.gameObject.activeSelf);
        Assert.False(dlg.CoolTimeLabel.gameObject.activeSelf);
    }

    [Fact]
    public void PvpSwitchChecksLevelAndCoolDownBeforeTheRequest()
    {
        DlgHostInfo dlg = Open();
        mHost.Level = 29;
        // Below level 30 the switch is refused; 61500 ms of cooldown shows as 01:01 and refuses
        // the kill button, with nothing sent.
        Click(dlg._peaceChangeBtn);
        Assert.Equal("PVP mode can be changed from level 30.", Notice());
        mHost.Level = 30;
        mGame.CoolTimeMan.StartCoolTime(9, 61500);
        Click(dlg._killChangeBtn);
        Assert.Equal("PVP mode can be changed again in 01:01.", Notice());
        Assert.Empty(GameServer.Received);

        // The peace button sends model 2 even while the cooldown runs; the kill button sends model
        // 1 once the cooldown restarts at zero.
        Click(dlg._peaceChangeBtn);
        mGame.CoolTimeMan.StartCoolTime(9, 0);
        Click(dlg._killChangeBtn);
        Assert.Equal(new[] { "CmdSetPvPModel(2)", "CmdSetPvPModel(1)" }, GameServer.Received);
    }

    [Fact]
    public void PkClearChecksPointsAndCashThenSendsOnlyOnOk()
    {
        DlgHostInfo dlg = Open();
        mHost.PKValue = 0;
        // Clearing costs 10 cash per point: 4 points need 40, so 39 is refused and 40 opens the
        // confirmation.
        Click(dlg.PKValueReduceBtn);
        Assert.Equal("You have no PK points to clear.", Notice());
        mHost.PKValue = 4;
        mGame.HostTreasure.Cash = 39;
        Click(dlg.PKValueReduceBtn);
        Assert.Equal("Not enough cash.", Notice());

        mGame.HostTreasure.Cash = 40;
        Click(dlg.PKValueReduceBtn);
        DlgMsgBox box = UEGlobal.GetUIMan().OpenDialog<DlgMsgBox>(false);
        Assert.Equal("Clear 4 PK points for 40 cash?", box.TextLabel.text);
        Click(box.CancelBtn);
        Assert.False(box.IsShow());
        Assert.Empty(GameServer.Received);
        Click(dlg.PKValueReduceBtn);
        Click(box.OkBtn);
        Assert.Equal(new[] { "CmdClearPKValue()" }, GameServer.Received);
    }

    [Fact]
    public void ShortcutsOpenTheirDialogs()
    {
        DlgHostInfo dlg = Open();
        mGame.MilitaryTitleMan.GetHostMedalProps().Add("attack +120");
        // The flower tip shows only while the button is held down.
        dlg.FlowerBtn.gameObject.SendMessage("OnPress", true);
        Assert.True(dlg.FlowerTipObj.activeSelf);
        dlg.FlowerBtn.gameObject.SendMessage("OnPress", false);
        Assert.False(dlg.FlowerTipObj.activeSelf);

        // These five shortcuts open their dialogs while the info dialog stays open; the medal
        // preview gets the host's medal properties.
        Click(dlg._detailBtn);
        Click(dlg.MilitaryBtn);
        Click(dlg.VipBtn);
        Click(dlg._fightPowerUpBtn);
        Click(dlg.ChangeNameBtn);
        UIMan ui = UEGlobal.GetUIMan();
        Assert.True(dlg.IsShow());
        Assert.Equal(DlgPlayerProp.PropDisplayMode.Host, ui.OpenDialog<DlgPlayerProp>(false).DisplayMode);
        Assert.Equal(new[] { "attack +120" }, ui.OpenDialog<DlgHostMedalPropPreview>(false).Props);
        Assert.Equal(DlgChargeMain.ChargeTab.VIP, ui.OpenDialog<DlgChargeMain>(false).CurTab);
        Assert.True(ui.OpenDialog<DlgFightPointTip>(false).IsShow() && ui.OpenDialog<DlgChangeName>(false).IsShow());

        DlgHostMain main = ui.OpenDialog<DlgHostMain>(false);
        // The adventure button closes both the info and host main dialogs and opens the ADVENTURE
        // tab; fatigue reduction likewise closes the info dialog.
        Click(dlg._adventureBtn);
        Assert.False(dlg.IsShow() || main.IsShow());
        Assert.Equal(DlgAdventureMain.TabType.ADVENTURE, ui.OpenDialog<DlgAdventureMain>(false).SubPanel);
        ui.OpenDialog<DlgHostInfo>();
        Click(dlg.FatigueReduceBtn);
        Assert.False(dlg.IsShow());
        Assert.True(ui.OpenDialog<DlgFatigueClear>(false).IsShow());
    }

    [Fact]
    public void ShortcutsRefuseOnCentralServerAndInChaosMaze()
    {
        DlgHostInfo dlg = Open();
        DlgButton[] buttons = { dlg._adventureBtn, dlg.PKValueReduceBtn, dlg.FatigueReduceBtn, dlg.ChangeNameBtn, dlg._fightPowerUpBtn, dlg.VipBtn };
        foreach (DlgButton button in buttons)
        {
            // Each button meets the central server, then the chaos maze map, with both settings
            // restored between, so each refusal has a single cause.
            mGame.IsServerCentral = true;
            Click(button);
            Assert.Equal("Not allowed on the central server.", Notice());
            mGame.IsServerCentral = false;
            mHost.MapID = UEPlayerUtil.CHAOS_MAZE_MAP_ID;
            Click(button);
            Assert.Equal("Not allowed here.", Notice());
            mHost.MapID = 0;
        }
        Assert.True(dlg.IsShow());
        Assert.Empty(GameServer.Received);
        // The message box text is still unset, so the PK clear button never reached its
        // confirmation.
        Assert.Null(UEGlobal.GetUIMan().OpenDialog<DlgMsgBox>(false).TextLabel.text);
    }
}
