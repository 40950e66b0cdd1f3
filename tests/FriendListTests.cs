/*
 * Runs the block list and enemy list dialogs over entries added straight to the friend manager,
 * checking the names shown, the requests the game server records and the notices for refused
 * actions. Both lists fill their cells only when UpdateView is called after opening, and both back
 * buttons return to the friend dialog.
 */
using System.Linq;
using Xunit;

public class FriendListTests : GameTest
{
    private DlgChatBlack OpenBlockList()
    {
        mGame.FriendMan.GetBlackList().Add(new UEFriendMan.BLACK { id = 11, name = "Ashen" });
        mGame.FriendMan.GetBlackList().Add(new UEFriendMan.BLACK { id = 12, name = "Brisk" });
        DlgChatBlack dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatBlack>();
        dlg.UpdateView();
        return dlg;
    }

    [Fact]
    public void BlockListUnblocksAndAddsTheSelectedPlayerAndGoesBack()
    {
        DlgChatBlack dlg = OpenBlockList();
        DlgChatBlackCell[] cells = dlg.ChatBlackView.GetComponentsInChildren<DlgChatBlackCell>();
        Assert.Equal(new[] { "Ashen", "Brisk" }, cells.Select(c => c.NameLabel.text));

        // Selecting the second cell makes both buttons act on its id, 12.
        Click(cells[1]);
        Click(dlg.DeleteBtn);
        Click(dlg.AddFriendBtn);
        Assert.Equal(new[] { "DelFromBlackList(12)", "AddFriend(12)" }, GameServer.Received);

        Click(dlg.BackButton);
        Assert.False(dlg.IsShow());
        Assert.True(UEGlobal.GetUIMan().OpenDialog<DlgChatFriend>(false).IsShow());
    }

    [Fact]
    public void BlockListRefusesWithoutSelectionOnCentralServerAndInChaosMaze()
    {
        DlgChatBlack dlg = OpenBlockList();
        Click(dlg.DeleteBtn);
        Assert.Equal("Choose a player first.", Notice());
        Click(dlg.ChatBlackView.GetComponentsInChildren<DlgChatBlackCell>()[0]);
        // Refreshing the view drops the selection just made, so adding is refused as well.
        dlg.UpdateView();
        Click(dlg.AddFriendBtn);
        Assert.Equal("Choose a player first.", Notice());

        Click(dlg.ChatBlackView.GetComponentsInChildren<DlgChatBlackCell>()[0]);
        // Even with a player selected, the central server and the chaos maze map each refuse with
        // their own notice, and nothing is sent.
        mGame.IsServerCentral = true;
        Click(dlg.AddFriendBtn);
        Assert.Equal("Not allowed on the central server.", Notice());
        mGame.IsServerCentral = false;
        mGame.HostPlayer.MapID = UEPlayerUtil.CHAOS_MAZE_MAP_ID;
        Click(dlg.AddFriendBtn);
        Assert.Equal("Not allowed here.", Notice());
        Assert.Empty(GameServer.Received);
    }

    [Fact]
    public void EnemyListShowsLastFightInServerTimeAndGoesBack()
    {
        // Times are shown in the server's zone, eight hours ahead, which is why a pktime of zero
        // reads 08:00.
        mGame.ServerTimeZone = 8;
        mGame.FriendMan.GetEnemies().Add(new UEFriendMan.ENEMY { id = 21, name = "Drake", pktime = 1765600000 });
        mGame.FriendMan.GetEnemies().Add(new UEFriendMan.ENEMY { id = 22, name = "Ember", pktime = 0 });
        DlgChatFoe dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatFoe>();
        dlg.UpdateView();

        DlgChatFoeCell[] cells = dlg.ChatFoeView.GetComponentsInChildren<DlgChatFoeCell>();
        Assert.Equal(new[] { "Drake", "Ember" }, cells.Select(c => c.NameLabel.text));
        Assert.Equal("Last fight: 2025-12-13 12:26", cells[0].NewMsg.text);
        Assert.Equal("Last fight: 1970-01-01 08:00", cells[1].NewMsg.text);
        Assert.True(cells[0].NewMsg.gameObject.activeSelf);

        Click(dlg.BackButton);
        Assert.False(dlg.IsShow());
        Assert.True(UEGlobal.GetUIMan().OpenDialog<DlgChatFriend>(false).IsShow());
    }
}
