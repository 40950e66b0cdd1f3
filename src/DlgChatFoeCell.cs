/*
 * Enemy cell that, after the base role setup, shows the time of the last kill in NewMsg, taken
 * from the enemy's pktime.
 */
using UnityEngine;

public class DlgChatFoeCell : DlgChatRoleCellBase
{
    public override void Init(UEFriendMan.ROLE_BASE roleBase)
    {
        base.Init(roleBase);

        // roleBase is expected to be an ENEMY, as DlgChatFoe passes.
        UEFriendMan.ENEMY obj = roleBase as UEFriendMan.ENEMY;
        if (NewMsg != null)
        {
            UEGame game = UEGlobal.GetGame();
            if (null != game)
            {
                // The game converts pktime to a server date-time, shown as year-month-day and
                // 24-hour hour:minute.
                System.DateTime dateTime = game.GetServDateTime(obj.pktime);
                NewMsg.gameObject.SetActive(true);
                NewMsg.text = UEGlobal.GetString("CHAT_FOE_RECENT_KILL_TIME") + dateTime.ToString("yyyy-MM-dd HH:mm");
            }
        }
    }
}
