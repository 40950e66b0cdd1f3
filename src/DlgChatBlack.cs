/*
 * Shows the roles on the player's black list in a scroll view, with buttons that act on the
 * selected row. OnInit hooks up the delete and add-friend buttons and starts the view with no
 * cells. UpdateView reads the black list from the friend manager into mBlacks and rebuilds the
 * view. The view's OnCreateCell callback then fills each cell from mBlacks by index. Delete sends
 * a request to remove the selected role, add-friend sends a friend request for it, and the back
 * button reopens the friend dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using UEEngine;

public class DlgChatBlack : DlgPanel
{
    public DlgButton DeleteBtn;
    public DlgButton AddFriendBtn;
    public DlgScrollView ChatBlackView;

    /// <summary>
    /// The list that OnCreateCell reads by index; it is replaced on each UpdateView and dropped in
    /// OnDestroy.
    /// </summary>
    private List<UEFriendMan.BLACK> mBlacks = null;

    public override void OnInit()
    {
        base.OnInit();

        if (DeleteBtn != null)
        {
            DeleteBtn.SetOnClickCallback(DeleteBtnOnClick);
        }

        if (AddFriendBtn != null)
        {
            AddFriendBtn.SetOnClickCallback(AddFriendBtnOnClick);
        }

        if (null != ChatBlackView)
        {
            // A count of zero gives an empty view until UpdateView supplies the real list.
            ChatBlackView.Init(0);
            ChatBlackView.UpdateView();
        }
    }

    void AddFriendBtnOnClick()
    {
        if (ChatBlackView != null)
        {
            DlgChatBlackCell cell = ChatBlackView.GetSelectedCell() as DlgChatBlackCell;
            if (cell != null && cell.RoleBase != null)
            {
                // A friend request is refused, with an error notice and nothing sent, while on the
                // central server or while the host is in the chaos maze map.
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
                UEC2SDlv.AddFriend(cell.RoleBase.id);
            }
            else
            {
                // Reached when no cell is selected or the selected cell has no role data.
                UEGlobal.ShowNotify(UEGlobal.GetString("FIREND_CHOOSE_ONE_FIRST"), DlgTipMan.MessageType.ERROR);
            }
        }
    }

    void DeleteBtnOnClick()
    {
        if(ChatBlackView != null)
        {
            DlgChatBlackCell cell = ChatBlackView.GetSelectedCell() as DlgChatBlackCell;
            if(cell != null && cell.RoleBase != null)
            {
                // Only the request is sent; this method changes neither mBlacks nor the view.
                UEC2SDlv.DelFromBlackList(cell.RoleBase.id);
            }
            else
            {
                UEGlobal.ShowNotify(UEGlobal.GetString("FIREND_CHOOSE_ONE_FIRST"), DlgTipMan.MessageType.ERROR);
            }           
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
            // mBlacks must stay the same list whose Count is passed to Init, because OnCreateCell
            // indexes it.
            mBlacks = friendMan.GetBlackList();
            ChatBlackView.Init(mBlacks.Count, OnCreateCell);
            ChatBlackView.UpdateView();
        }
    }

    void OnCreateCell(DlgGridCell cell, int index)
    {
        DlgChatBlackCell cellObj = cell as DlgChatBlackCell;
        if (cellObj != null)
        {
            cellObj.Init(mBlacks[index]);
        }
    }

    /// <summary>
    /// Clears the list reference so the panel holds no role data after it is destroyed.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
        mBlacks = null;
    }
}
