/*
 * Fills one row of a dungeon damage ranking from a member's battle info and the current dungeon's
 * totals. A solo run shows damage per second of battle time, while a team run shows raw damage and
 * its share of the total. The bar is scaled against the first battle entry.
 */
using UnityEngine;

class DlgInstanceDPSRankCell : DlgScrollCell
{
    public UILabel rankLabel;
    public UISprite prop;
    public UILabel playerName;
    public UISlider harmProgress;

    public GameObject TeamDPS;
    public GameObject PlayerDPS;
    public UILabel SingleDPSLabel;
    public UILabel TeamDPSLabel;
    public UILabel TeamDPSPercentLabel;
    
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="info">对应队员的战斗情况</param>
    /// <param name="index">排名序号</param>
    /// <param name="count">队伍人数</param>
    public void Init(UEDungeon.BattleInfo info,  int index, int count)
    {
        // The row is left untouched when either panel is unassigned, no dungeon exists, or count
        // is zero.
        if (TeamDPS == null || PlayerDPS == null) return;
        if (UEGlobal.GetDungeon() == null) return;

        if (count == 0)
        {
            return;
        }

        // The first battleInfos entry's damage is the full-bar value used at the end.
        long maxHarm = UEGlobal.GetDungeon().battleInfos[0].damage;
        long allharm = UEGlobal.GetDungeon().allDamage;
        
        if (count == 1)//just one player
        {
            TeamDPS.SetActive(false);
            PlayerDPS.SetActive(true);

            int time = UEGlobal.GetDungeon().used_time_Battle;
            // A zero time skips the label. The division is integer, so 1000 damage over 3 seconds
            // shows 333.
            if (time > 0 && SingleDPSLabel != null)
            {
                SingleDPSLabel.text = string.Format(UEGlobal.GetString("SPEED_UNIT"), (info.damage / time));
            }
        }
        else
        {
            TeamDPS.SetActive(true);
            PlayerDPS.SetActive(false);

            if (TeamDPSLabel != null)
            {
                TeamDPSLabel.text = info.damage.ToString();
            }

            if (TeamDPSPercentLabel != null)
            {
                // For example, 250 out of 1000 total damage shows "(25.0%)".
                TeamDPSPercentLabel.text = "(" + ((float)info.damage * 100 / allharm).ToString("0.0") + "%)";
            }
        }

        string name = UEGlobal.GetPlayerName(info.roleid, false);
        if (playerName != null) playerName.text = name;
        // Index is zero-based, so index 0 shows rank 1.
        if (rankLabel != null) rankLabel.text = (index + 1).ToString();
        if (prop != null) UEUITools.SetSpriteName(prop, UEPlayerUtil.GetHeadIcon(info.prof, info.gender), UEUITools.SpriteSetType.None);
        if (harmProgress != null)
        {
            // For example, 500 against a maxHarm of 2000 sets the bar to 0.25.
            harmProgress.value = (((float)info.damage) / maxHarm);
        }
    }
}
