/*
 * Drives the cross-server chat banner and the emoticon picker through real frames and clicks,
 * checking labels, visibility and what the chat manager keeps. The banner tests depend on
 * wall-clock time: FrameAfter sleeps before running a frame, so the 0.5 s display time set in
 * SpawnBanner decides which frame shows, scrolls and hides each queued message.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

public class ChatTests : GameTest
{
    private DlgChatCross SpawnBanner()
    {
        DlgChatCross cross = Scene.Spawn<DlgChatCross>();
        // The 500 ms waits below rely on this 0.5 s display time to carry a message to its end.
        cross.time = 0.5f;
        cross.OnInit();
        return cross;
    }

    private static void FrameAfter(int milliseconds)
    {
        // Sleeping first lets the next frame see the real time that passed.
        Thread.Sleep(milliseconds);
        Host.RunFrame();
    }

    [Fact]
    public void BannerShowsQueuedTextThenVoiceAndScrollsLeft()
    {
        DlgChatCross cross = SpawnBanner();
        Assert.False(cross.background.gameObject.activeSelf);
        cross.AddRunMessage(new ChatMsg { channel = USER_CHANNEL_TYPE.CROSS, senderName = "Fenna", msg = "hi" });
        cross.AddRunMessage(new ChatMsg { channel = USER_CHANNEL_TYPE.CROSS, senderName = "Garth", voiceItem = new ChatVoiceItem { clip = "v1" } });

        // Both messages are queued, but one frame shows only the first; the second waits until the
        // first has run its time.
        Host.RunFrame();
        Assert.Equal("[ff9c00][Cross][-]Fenna:[ff9c00]hi[-]", cross.bgRichLabel.Label.text);
        // The label starts at x = 400 and scrolls left; after 50 ms it lies between its start and
        // end, and after the full 0.5 s it sits at x = -2 with the background hidden.
        Assert.Equal(new Vector3(400, 0, 0), cross.bgRichLabel.transform.localPosition);
        Assert.True(cross.background.gameObject.activeSelf);
        Assert.False(cross.dlgVoiceItem.gameObject.activeSelf);
        Assert.Equal(1, cross.tweenNode.GetComponent<UITweener>().direction);
        FrameAfter(50);
        Assert.InRange(cross.bgRichLabel.transform.localPosition.x, -1f, 399f);
        FrameAfter(500);
        Assert.Equal(new Vector3(-2, 0, 0), cross.bgRichLabel.transform.localPosition);
        Assert.False(cross.background.gameObject.activeSelf);

        // The next frame takes the voice message: with no text, the label ends after the sender's
        // colon and the voice item is shown instead.
        Host.RunFrame();
        Assert.Equal("[ff9c00][Cross][-]Garth:", cross.bgRichLabel.Label.text);
        Assert.True(cross.dlgVoiceItem.gameObject.activeSelf);
        Click(cross.dlgVoiceItem);
        Assert.Equal(new[] { "v1" }, VoicePlayer.Played);
        // Once the banner time has passed, clicking the voice item plays nothing more, so Played
        // still holds one clip.
        FrameAfter(500);
        Click(cross.dlgVoiceItem);
        Assert.Single(VoicePlayer.Played);
    }

    [Fact]
    public void BannerShowsChannelAloneForSystemMessagesAndOpensCrossChannel()
    {
        DlgChatCross cross = SpawnBanner();
        // Messages without a sender show only the channel tag, with no colon.
        cross.AddRunMessage(new ChatMsg { channel = USER_CHANNEL_TYPE.CROSS, msg = "maintenance" });
        cross.AddRunMessage(new ChatMsg { channel = USER_CHANNEL_TYPE.CROSS, voiceItem = new ChatVoiceItem { clip = "v2" } });
        Host.RunFrame();
        Assert.Equal("[ff9c00][Cross][-]", cross.bgRichLabel.Label.text);
        FrameAfter(500);
        // Clearing the label shows that the next frame rewrites it from the second, voice-only
        // message, which also has no sender.
        cross.bgRichLabel.Label.text = null;
        Host.RunFrame();
        Assert.Equal("[ff9c00][Cross][-]", cross.bgRichLabel.Label.text);

        // The main chat dialog is only fetched with false and then checked, so the click must
        // already have shown it on the cross channel.
        Click(cross.openCrossBtn);
        DlgChatMain main = UEGlobal.GetUIMan().OpenDialog<DlgChatMain>(false);
        Assert.True(main.IsShow());
        Assert.Equal(USER_CHANNEL_TYPE.CROSS, main.SelectedChannel);
    }

    [Fact]
    public void EmoticonPickerAddsPicksAndClosesOnTheFourth()
    {
        DlgChatEmotion dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatEmotion>();
        DlgChatEmotionCell[] cells = dlg.EmotionView.GetComponentsInChildren<DlgChatEmotionCell>();
        // The picker lists five emoticons in this order, each animated at 5 frames per second.
        Assert.Equal(new[] { "smile", "cry", "angry", "laugh", "wink" }, cells.Select(c => c.EmotionSprite.spriteName));
        Assert.All(cells, c => Assert.Equal(5, c.EmotionSprite.GetComponent<UISpriteAnimation>().framesPerSecond));

        // Three picks leave the picker open; the fourth pick, on the fifth cell, closes it, and
        // the chat manager keeps the four names in pick order without the skipped one.
        for (int i = 0; i < 3; ++i)
        {
            Click(cells[i]);
            Assert.True(dlg.IsShow());
        }
        Click(cells[4]);
        Assert.False(dlg.IsShow());
        Assert.Equal(new[] { "smile", "cry", "angry", "wink" }, UEGlobal.GetChatMan().GetEmotionInfos());
    }

    [Fact]
    public void EmoticonPickerClosesOnSelectOrWhenTheMessageIsFull()
    {
        DlgChatEmotion dlg = UEGlobal.GetUIMan().OpenDialog<DlgChatEmotion>();
        dlg.CloseOnSelect = true;
        Click(dlg.EmotionView.GetComponentsInChildren<DlgChatEmotionCell>()[0]);
        Assert.False(dlg.IsShow());
        Assert.Single(UEGlobal.GetChatMan().GetEmotionInfos());

        dlg.CloseOnSelect = false;
        // Three more names, duplicates allowed, bring the count from one to four; a further pick
        // then closes the picker without adding, so the count stays at four.
        int index;
        UEGlobal.GetChatMan().AddEmotionInfo("cry", out index);
        UEGlobal.GetChatMan().AddEmotionInfo("cry", out index);
        UEGlobal.GetChatMan().AddEmotionInfo("cry", out index);
        UEGlobal.GetUIMan().OpenDialog<DlgChatEmotion>();
        Click(dlg.EmotionView.GetComponentsInChildren<DlgChatEmotionCell>()[1]);
        Assert.False(dlg.IsShow());
        Assert.Equal(4, UEGlobal.GetChatMan().GetEmotionInfos().Count);
    }
}
