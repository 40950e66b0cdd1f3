using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene as the example does: the prefabs registered, a new UEGame, and empty records
/// in the server and voice stand-ins.
/// </summary>
public abstract class GameTest
{
    protected readonly UEGame mGame;

    protected GameTest()
    {
        Host.UnloadScene();
        Scene.BuildPrefabs();
        mGame = Scene.StartGame();
        GameServer.Received.Clear();
        VoicePlayer.Played.Clear();
    }

    protected static void Click(Component widget)
    {
        widget.gameObject.SendMessage("OnClick");
    }

    protected static string Notice()
    {
        return UEGlobal.GetUIMan().OpenDialog<DlgTipMan>(false).Text;
    }
}
