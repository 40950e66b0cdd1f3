/*
 * Lists the player's enemies from the friend manager, following the same pattern as DlgChatBlack.
 * OnInit shows an empty view, and UpdateView loads GetEnemies into mFoe and rebuilds the view.
 * OnCreateCell fills each cell from mFoe by index, and the back button reopens the friend dialog.
 */
using System.Collections.Generic;
using UnityEngine;

public class DlgChatFoe : DlgPanel
{
    public DlgScrollView ChatFoeView;
    /// <summary>
    /// Must be the list whose Count was passed to Init, since OnCreateCell indexes it.
    /// </summary>
    private List<UEFriendMan.ENEMY> mFoe = null;

    public override void OnInit()
    {
        base.OnInit();

        if (null != ChatFoeView)
        {
            ChatFoeView.Init(0);
            ChatFoeView.UpdateView();
        }
    }
    protected override void BackButtonOnClick()
    {
        base.BackButtonOnClick();

        UEGlobal.GetUIMan().OpenDialog<DlgChatFriend>();
    }

    public void UpdateView()
    {
        UEFriendMan friendMan = UEGlobal.GetFriendMan();
        if (friendMan != null)
        {
            mFoe = friendMan.GetEnemies();
            ChatFoeView.Init(mFoe.Count, OnCreateCell);
            ChatFoeView.UpdateView();
        }
    }

    void OnCreateCell(DlgGridCell cell, int index)
    {
        DlgChatFoeCell cellObj = cell as DlgChatFoeCell;
        if (cellObj != null)
        {
            cellObj.Init(mFoe[index]);
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        mFoe = null;
    }
}
