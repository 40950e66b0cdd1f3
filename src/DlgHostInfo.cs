/*
 * Fills the host player's profile panel and routes its buttons to other dialogs or to server
 * commands. The panel shows portrait, name, profession, fight power, combat stats, fatigue,
 * adventure stars, flowers and military title. OnInit wires the button callbacks, and OnShow fills
 * the labels from the host player and the global managers each time the panel appears. Tick keeps
 * the PK value and the kill-mode cooldown current between shows. Most action handlers share one
 * guard that refuses the action on the central server or inside the chaos maze map, showing an
 * error notice instead.
 */
using UnityEngine;

public class DlgHostInfo : DlgPanel
{
    /// <summary>
    /// 类型显示
    /// </summary>
    public UISprite _icon;
    public UILabel _nameLabel;
    public UILabel _professionLabel;
    /// <summary>
    /// Receives the profession icon in OnShow, next to the profession name in _professionLabel.
    /// </summary>
    public UISprite _prpfessionSp;


    /// <summary>
    /// 战斗力
    /// </summary>
    public UILabel _powerLabel;

    public UILabel _vipLabel;

    public UILabel _hpLabel;

    public UILabel _dmgLabel;
    public UILabel _defLabel;

    public UILabel _attackLabel;
    public UILabel _armerLabel;
    public UILabel _luckDmgLabel;
    public UILabel _critRateLabel;
    public UILabel _impairLabel;
    public UILabel _critDmgLabel;
    public UILabel _impairCritDmgLabel;

    /// <summary>
    /// 换模式冷却时间
    /// </summary>
    public UILabel CoolTimeLabel;
    /// <summary>
    /// Shown by Tick only while the mode switch is ready, opposite to CoolTimeLabel, which carries
    /// the remaining seconds.
    /// </summary>
    public UISprite CoolTimeFlag;

    public UILabel PKValueLabel;
    public UILabel PKLevelLabel;
    public UILabel PKDetailLabel;

    /// <summary>
    /// Exactly one of these two nodes is made active by RefreshPVPModel, according to the host's
    /// current PK mask.
    /// </summary>
    public GameObject _peaceMode;
    public GameObject _killMode;
    /// <summary>
    /// 切换和平模式
    /// </summary>
    public DlgButton _peaceChangeBtn;
    /// <summary>
    /// 切换灭亡模式
    /// </summary>
    public DlgButton _killChangeBtn;
    /// <summary>
    /// 详细信息
    /// </summary>
    public DlgButton _detailBtn;
    /// <summary>
    /// 冒险
    /// </summary>
    public DlgButton _adventureBtn;
    /// <summary>
    /// 清除杀戮值
    /// </summary>
    public DlgButton PKValueReduceBtn;
    /// <summary>
    /// 清除疲劳值
    /// </summary>
    public DlgButton FatigueReduceBtn;
    /// <summary>
    /// 改名
    /// </summary>
    public DlgButton ChangeNameBtn;
    /// <summary>
    /// 战力提升
    /// </summary>
    public DlgButton _fightPowerUpBtn;
    /// <summary>
    /// vip
    /// </summary>
    public DlgButton VipBtn;

    public UISprite VipInfoIco;

    //疲劳level显示节点
    public GameObject[] FatigueLevel;

    //疲劳数据值显示
    public UILabel[] FatigueValue;

    /// <summary>
    /// Holds one star cell per finished adventure entry; CreateAdventureStars picks each cell's
    /// sprite.
    /// </summary>
    public DlgGridView _adventureStarGrid;

    /// <summary>
    /// Sprite names for the star cells: gold for the first group of finished entries, white for the
    /// second, gray for the rest.
    /// </summary>
    public string grayStar;

    public string whiteStar;

    public string goldStar;

    //鲜花数量
    public UILabel FlowerNum;

    //鲜花说明按钮
    public DlgButton FlowerBtn;

    //鲜花说明UI
    public GameObject FlowerTipObj;

    public UILabel MilitaryLevelDesc;
    public DlgButton MilitaryBtn;
    public UISprite MilitarySprite;      

    /// <summary>
    /// Every button is optional, so each callback is wired only when its reference is set in the
    /// scene.
    /// </summary>
    public override void OnInit()
    {
        base.OnInit();
        if (_peaceChangeBtn != null)
        {
            _peaceChangeBtn.SetOnClickCallback(OnPeaceChange);
        }
        if (_killChangeBtn != null)
        {
            _killChangeBtn.SetOnClickCallback(OnKillChange);
        }
        if (_detailBtn != null)
        {
            _detailBtn.SetOnClickCallback(OnDetailClick);
        }
        if (_adventureBtn != null)
        {
            _adventureBtn.SetOnClickCallback(OnAdventureClick);
        }

        if (PKValueReduceBtn != null)
        {
            PKValueReduceBtn.SetOnClickCallback(OnPKValueReduceClick);
        }

        if (FatigueReduceBtn != null)
        {
            FatigueReduceBtn.SetOnClickCallback(OnFatigueReduceClick);
        }

        if (ChangeNameBtn != null)
        {
            ChangeNameBtn.SetOnClickCallback(OnChangeNameClick);
        }

        if (_fightPowerUpBtn != null)
        {
            _fightPowerUpBtn.SetOnClickCallback(FightPowerUpBtnClick);
        }

        if (VipBtn != null)
        {
            VipBtn.SetOnClickCallback(VipBtnClick);
        }
        
        if (FlowerBtn != null)
        {
            // The flower tip stays visible only while the button is held, and it is hidden up
            // front so it does not show before the first press.
            FlowerBtn.SetOnPressDownCallback(FlowerBtnOnPressDown);
            FlowerBtn.SetOnPressUpCallback(FlowerBtnOnPressUp);
            ShowFlowerTip(false);
        }

        if (MilitaryBtn != null)
        {
            MilitaryBtn.SetOnClickCallback(OnClickMilitaryBtn);
        }
    }

    private void FlowerBtnOnPressDown()
    {
        ShowFlowerTip(true);
    }

    private void FlowerBtnOnPressUp()
    {
        ShowFlowerTip(false);
    }

    private void OnClickMilitaryBtn()
    {
        // The preview dialog gets its medal properties only when both the dialog and the military
        // title manager exist; otherwise it opens empty.
        DlgHostMedalPropPreview dlg = UEGlobal.GetUIMan().OpenDialog<DlgHostMedalPropPreview>(false);
        UEMilitaryTitleMan militaryMan = UEGlobal.GetMilitaryTitleMan();
        if (null != militaryMan && null != dlg)
        {
            dlg.ShowProp(militaryMan.GetHostMedalProps());
        }
    }

    private void ShowFlowerTip(bool isShow)
    {
        if (FlowerTipObj != null)
        {
            FlowerTipObj.SetActive(isShow);
        }
    }

    public override void OnShow()
    {
        base.OnShow();

        UEHostPlayer host = UEGlobal.GetHostPlayer();
        UEMilitaryTitleMan militaryMan = UEGlobal.GetMilitaryTitleMan();
        // Without the host, its extended properties or the military manager, nothing below is
        // drawn, and the labels keep whatever they showed last.
        if (host == null || host.ExtProp == null || militaryMan == null)
        {
            return;
        }

        if (_icon != null)
        {
            UEUITools.SetSpriteName(_icon, UEPlayerUtil.GetHeadIcon(host.Profession, host.Gender));
        }
        if (_nameLabel != null)
        {
            _nameLabel.text = host.Name;
        }
        if (_professionLabel != null)
        {
            _professionLabel.text = UEPlayerUtil.GetProfessionName(host.Profession);
        }


        if (_prpfessionSp != null)
        {
            UEUITools.SetSpriteName(_prpfessionSp, UEPlayerUtil.GetProfIcon(host.Profession));
        }


        if (_powerLabel != null)
        {
            _powerLabel.text = host.FightPower + "";
        }

        // Uses Unity's object truth test, so a destroyed label is skipped as well as a missing
        // one.
        if (_vipLabel)
        {
            // With no VIP info the level shown is 0.
            int vipLv = UEGlobal.GetVipInfo() == null ? 0 : UEGlobal.GetVipInfo().VipLevel;
            _vipLabel.text = UIUtility.FormatVipText(vipLv + "");
        }
        if (_hpLabel != null)
        {
            _hpLabel.text = host.MaxHP + "";
        }

        if (_dmgLabel != null)
        {
            _dmgLabel.text = "" + host.ExtProp.dmgHigh;
        }

        if (_defLabel != null)
        {
            _defLabel.text = "" + host.ExtProp.def;
        }
        if (_attackLabel != null)
        {
            _attackLabel.text = "" + host.ExtProp.attack;
        }
        if (_armerLabel != null)
        {
            _armerLabel.text = "" + host.ExtProp.armor;
        }
        if (_luckDmgLabel != null)
        {
            _luckDmgLabel.text = "" + host.ExtProp.luckDmgRate;
        }
        if (_critRateLabel != null)
        {
            _critRateLabel.text = "" + host.ExtProp.critRate;
        }
        if (_impairLabel != null)
        {
            _impairLabel.text = "" + host.ExtProp.impairCritRate;
        }
        if (_critDmgLabel != null)
        {
            // The ratio is turned into a percentage, so 0.5 shows as "50%".
            _critDmgLabel.text = (host.ExtProp.critDmgRatio * 100).ToString() + "%";
        }
        if (_impairCritDmgLabel != null)
        {
            _impairCritDmgLabel.text = (host.ExtProp.impairCritDmgRatio * 100).ToString() + "%";
        }

        RefreshPVPModel();

        ShowFatigueInfo(UEPlayerUtil.GetFatigueLevel(host.Fatigue), host.Fatigue);

        if (_adventureStarGrid != null)
        {
            // The entries are summed to size the grid, for example [2, 3, 1] gives 6 star cells.
            int[] finishedLVs = UEGlobal.GetAdventureLVFinishedStates();
            int finishedCount = 0;
            for (int i = 0; i < finishedLVs.Length; ++i)
            {
                finishedCount += finishedLVs[i];
            }
            _adventureStarGrid.Init(finishedCount, CreateAdventureStars);
            _adventureStarGrid.UpdateView();
        }

        if (FlowerNum != null)
        {
            FlowerNum.text = host.Flowers.ToString();
        }

        if (VipBtn != null)
        {
            // The VIP button and the VIP icon both follow the same function switch, so they are
            // hidden together when VIP is closed.
            if (UEFunctionSwtich.Get().CheckFuncSwitch(UEFunctionSwtich.FUNC_TYPE.FUNC_OPEN_VIP))
            {
                VipBtn.Show();
            }
            else
            {
                VipBtn.Hide();
            }
        }

        if (VipInfoIco != null)
        {
            VipInfoIco.gameObject.SetActive(UEFunctionSwtich.Get().CheckFuncSwitch(UEFunctionSwtich.FUNC_TYPE.FUNC_OPEN_VIP));
        }

        if (null != MilitarySprite)
        {
            UEUITools.SetSpriteName(MilitarySprite, militaryMan.GetIconName(host.MilitaryTitleBigLevel, host.MilitaryTitleSmallLevel));
        }
        if (null != MilitaryLevelDesc)
        {
            MilitaryLevelDesc.text = militaryMan.GetStageLevelDesc(host.MilitaryTitleBigLevel, host.MilitaryTitleSmallLevel);
        }
    }

    /// <summary>
    /// Picks each cell's sprite by comparing its index with running totals of the first two
    /// entries. With [2, 3, 1], indices 0–1 are gold, 2–4 white and 5 gray. The states are read
    /// again here rather than passed in from OnShow. With fewer than three entries, or no sprite in
    /// the cell, the cell's sprite is left as it was.
    /// </summary>
    void CreateAdventureStars(DlgGridCell cell, int index)
    {
        UISprite sp = cell.GetComponentInChildren<UISprite>();
        if (sp == null)
        {
            return;
        }
        int[] finishedLVs = UEGlobal.GetAdventureLVFinishedStates();
        if (finishedLVs.Length < 3)
        {
            return;
        }
        if (index < finishedLVs[0])
        {
            UEUITools.SetSpriteName(sp, goldStar);
        }
        else if (index < finishedLVs[0] + finishedLVs[1])
        {
            UEUITools.SetSpriteName(sp, whiteStar);
        }
        else
        {
            UEUITools.SetSpriteName(sp, grayStar);
        }
    }

    /// <summary>
    /// Only the two known masks change the display; any other mask leaves both mode nodes as they
    /// were.
    /// </summary>
    public void RefreshPVPModel()
    {
        UEHostPlayer	host = UEGlobal.GetHostPlayer();
        
        if( null != host )
        {
            sbyte mask = host.GetCurPKMask();
            if (mask == UENetDef.PVP_ATTACK_MODEL.PVPMODEL_JUSTICE)
            {
                _peaceMode.SetActive(true);
                _killMode.SetActive(false);
            }
            else if (mask == UENetDef.PVP_ATTACK_MODEL.PVPMODEL_CONSORTIA)
            {
                _peaceMode.SetActive(false);
                _killMode.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Activates the node for the given level and hides the other two, so a level above 2 hides all
    /// three. Only the label at that level is written; the others keep their old text.
    /// </summary>
    public void ShowFatigueInfo(int level, int fatigue)
    {
        if (FatigueLevel == null || FatigueValue == null)
        {
            return;
        }
        for (int i = 0; i <= 2; ++i)
        {
            GameObject fatigueNode = i < FatigueLevel.Length ? FatigueLevel[i] : null;
            if (fatigueNode != null)
            {
                fatigueNode.SetActive(i == level);
            }
        }

        UILabel fatigueLabel = level < FatigueValue.Length ? FatigueValue[level] : null;
        if (fatigueLabel != null)
        {
            fatigueLabel.text = fatigue.ToString();
        }
    }

    void FightPowerUpBtnClick()
    {
        // Same guard as in the other action handlers: refused on the central server or in the
        // chaos maze map.
        if (UEGlobal.IsServerCentral())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("ARENA_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }
        if (UEPlayerUtil.IsHostInChaosMazeMap())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("GENERAL_OP_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }

        UEGlobal.GetUIMan().OpenDialog<DlgFightPointTip>(false);
    }

    void VipBtnClick()
    {
        if (UEGlobal.IsServerCentral())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("ARENA_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }
        if (UEPlayerUtil.IsHostInChaosMazeMap())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("GENERAL_OP_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }

        // The charge dialog is switched to its VIP tab only if it opened.
        DlgChargeMain dlg = UEGlobal.GetUIMan().OpenDialog<DlgChargeMain>(false);
        if (dlg != null)
        {
            dlg.ClickTab(DlgChargeMain.ChargeTab.VIP);
        }
    }

    /// <summary>
    /// Requests the CONSORTIA mode, which RefreshPVPModel shows with _killMode. The only check is
    /// host level 30 or higher; no cooldown is checked here. When the host is missing, the request
    /// is still sent.
    /// </summary>
    void OnPeaceChange()
    {
        UEHostPlayer host = UEGlobal.GetHostPlayer();
        if (host != null && host.Level < 30)
        {
            UEGlobal.ShowNotify(string.Format(UEGlobal.GetString("HOST_CHANGE_PVPMODEL_ENOUGH_LV"), 30.ToString()), DlgTipMan.MessageType.ERROR);
            return;
        }

        UEC2SCmd.CmdSetPvPModel(UENetDef.PVP_ATTACK_MODEL.PVPMODEL_CONSORTIA);
    }

    /// <summary>
    /// Requests the JUSTICE mode, which RefreshPVPModel shows with _peaceMode. This needs level 30
    /// or higher and an expired cool time in slot 9, the same slot Tick reads. For example, a
    /// CurTime of 65500 is shown as 65 seconds, formatted by TimeToString, and blocks the switch.
    /// </summary>
    void OnKillChange()
    {
        UEHostPlayer host = UEGlobal.GetHostPlayer();
        if (host != null && host.Level < 30)
        {
            UEGlobal.ShowNotify(string.Format(UEGlobal.GetString("HOST_CHANGE_PVPMODEL_ENOUGH_LV"), 30.ToString()), DlgTipMan.MessageType.ERROR);
            return;
        }

        UEHostCoolTime coolTimeMan = UEGlobal.GetCoolTimeMan();
        if (coolTimeMan != null)
        {
            UEHostCoolTime.CoolTime curTime = coolTimeMan.GetCoolTime(9);
            if (curTime != null && curTime.CurTime > 0)
            {
                int ct = curTime.CurTime / 1000;
                string coolTime = UIUtility.TimeToString(ct);
                UEGlobal.ShowNotify(string.Format(UEGlobal.GetString("PK_MODEL_CD"), coolTime), DlgTipMan.MessageType.ERROR);
                return;
            }
        }
        UEC2SCmd.CmdSetPvPModel(UENetDef.PVP_ATTACK_MODEL.PVPMODEL_JUSTICE);
    }

    void OnDetailClick()
    {
        // Puts the property dialog in host mode, so it shows this player's full stats.
        DlgPlayerProp dlg = UEGlobal.GetUIMan().OpenDialog<DlgPlayerProp>(false);
        if (dlg != null)
        {
            dlg.SetDisplayMode(DlgPlayerProp.PropDisplayMode.Host);
        }
    }

    void OnChangeNameClick()
    {
        if (UEGlobal.IsServerCentral())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("ARENA_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }
        if (UEPlayerUtil.IsHostInChaosMazeMap())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("GENERAL_OP_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }

        UEGlobal.GetUIMan().OpenDialog<DlgChangeName>(false);
    }

    void OnAdventureClick()
    {
        if (UEGlobal.IsServerCentral())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("ARENA_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }
        if (UEPlayerUtil.IsHostInChaosMazeMap())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("GENERAL_OP_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }

        // This panel and its host main dialog are closed before the adventure dialog opens. The
        // adventure sub-panel is selected only if that dialog is actually showing.
        UEGlobal.GetUIMan().CloseDialog<DlgHostMain>();
        UEGlobal.GetUIMan().CloseDialog<DlgHostInfo>();

        DlgAdventureMain dlg = UEGlobal.GetUIMan().OpenDialog<DlgAdventureMain>(false);
        if (dlg != null && dlg.IsShow())
        {
            dlg.OpenSubPanel(DlgAdventureMain.TabType.ADVENTURE);
        }
    }

    void OnPKValueReduceClick()
    {
        if (UEGlobal.IsServerCentral())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("ARENA_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }
        if (UEPlayerUtil.IsHostInChaosMazeMap())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("GENERAL_OP_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }

        // Without the special ID config, the click does nothing and shows no message.
        SPECIAL_ID_CONFIG config = UEDataUtil.GetSpecialIDConfig();
        if (config == null)
        {
            return;
        }
        UEHostPlayer host = UEGlobal.GetHostPlayer();
        if (host != null)
        {
            if (host.PKValue > 0)
            {
                UEHostTreasure tm = UEGlobal.GetHostTreasure();
                if (tm != null)
                {
                    long leftMoney = 0;
                    // Cost is the per-point price times the current PK value, so 5 points at 100
                    // each need 500. The confirm box appears only when CheckCash accepts that
                    // amount; otherwise no box is shown here.
                    if (tm.CheckCash(config.cost_per_pk_point * host.PKValue, ref leftMoney, false, true))
                    {
                        UEGlobal.PopupMsgBox(DlgMsgBox.MB_STYLE.YES_NO
                        , string.Format(UEGlobal.GetString("PK_VALUE_CLEAR_NEED_CASH"), host.PKValue
                        , config.cost_per_pk_point * host.PKValue)
                        , string.Empty, CallbackClear, null, null, null, false, false, false);
                    }
                }
            }
            else
            {
                UEGlobal.ShowNotify(UEGlobal.GetString("PK_VALUE_NO"), DlgTipMan.MessageType.ERROR);
            }
        }
    }

    /// <summary>
    /// Sends the clear request only for the OK button. The PK value itself changes when the server
    /// replies, and Tick then picks it up.
    /// </summary>
    public void CallbackClear(DlgMsgBox.MB_BUTTON btn, object info1 = null, object info2 = null, object info3 = null)
    {
        if (btn == DlgMsgBox.MB_BUTTON.OK)
        {
            UEC2SCmd.CmdClearPKValue();
        }
    }


    void OnFatigueReduceClick()
    {
        if (UEGlobal.IsServerCentral())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("ARENA_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }
        if (UEPlayerUtil.IsHostInChaosMazeMap())
        {
            UEGlobal.ShowNotify(UEGlobal.GetString("GENERAL_OP_FORBID"), DlgTipMan.MessageType.ERROR);
            return;
        }

        // Closes this panel and its host main dialog before opening the fatigue clear dialog.
        UEGlobal.GetUIMan().CloseDialog<DlgHostMain>();
        UEGlobal.GetUIMan().CloseDialog<DlgHostInfo>();

        UEGlobal.GetUIMan().OpenDialog<DlgFatigueClear>(false);
    }

    /// <summary>
    /// Last whole-second cooldown written to CoolTimeLabel. It starts at -1 so the first real value
    /// always differs, and it lets Tick skip re-formatting until the second changes.
    /// </summary>
    int mCoolTime = -1;

    /// <summary>
    /// Rewrites the PK value and its description on every tick, so they follow server changes
    /// without a new OnShow. The cooldown display is kept up only while _killMode is visible.
    /// </summary>
    protected override void Tick()
    {
        base.Tick();

        UEHostPlayer host = UEGlobal.GetHostPlayer();
        if (host == null)
        {
            return;
        }
        if (PKValueLabel != null)
        {
            PKValueLabel.text = host.PKValue.ToString();
        }
        if (PKDetailLabel != null)
        {
            if (host.PKValue > 0)
            {
                PKDetailLabel.text = UEGlobal.GetString("PK_VALUE_HAVE");
            }
            else{
                PKDetailLabel.text = UEGlobal.GetString("PK_VALUE_NOT_HAVE");
            }
        }

        if (_killMode.activeInHierarchy)
        {
            UEHostCoolTime coolTimeMan = UEGlobal.GetCoolTimeMan();
            if (coolTimeMan != null)
            {
                bool readyChange = false;
                UEHostCoolTime.CoolTime curTime = coolTimeMan.GetCoolTime(9);
                // The switch counts as ready when the slot is missing or its time is zero, as
                // OnKillChange lets the switch through in both cases.
                if (curTime == null || curTime.CurTime == 0)
                {
                    readyChange = true;
                }
                // The flag and the label are toggled opposite to each other. Each is changed only
                // when its active state differs, so nothing is reset on ticks where the state
                // holds.
                if (CoolTimeFlag != null && CoolTimeFlag.gameObject.activeSelf != readyChange)
                {
                    CoolTimeFlag.gameObject.SetActive(readyChange);
                }
                if (CoolTimeLabel.gameObject.activeSelf == readyChange)
                {
                    CoolTimeLabel.gameObject.SetActive(!readyChange);
                }
                if (!readyChange)
                {
                    if (CoolTimeLabel != null)
                    {
                        // Milliseconds are cut to whole seconds, so 65999 and 65000 both give 65
                        // and do not rewrite the label.
                        int coolTime = curTime.CurTime / 1000;
                        if (mCoolTime != coolTime)
                        {
                            mCoolTime = coolTime;
                            CoolTimeLabel.text = UIUtility.TimeToString(mCoolTime);
                        }
                    }
                }
            }
        }


    }

    /// <summary>
    /// Updates only the PK number; the description text is left for the next Tick.
    /// </summary>
    public void RefreshPkValue()
    {
        UEHostPlayer host = UEGlobal.GetHostPlayer();

        if (host == null)
        {
            return;
        }
        if (PKValueLabel != null)
        {
            PKValueLabel.text = host.PKValue.ToString();
        }
    }

}
