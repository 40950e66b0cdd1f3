/*
 * Checks how one damage-ranking row fills itself from the dungeon's battle records: a solo row
 * shows damage per second, a team row shows damage and its share of the total, and both show rank,
 * name and a head sprite built from profession and gender.
 */
using Xunit;

public class DpsRowTests : GameTest
{
    private DlgInstanceDPSRankCell Row(int index, int count)
    {
        DlgInstanceDPSRankCell row = Scene.Spawn<DlgInstanceDPSRankCell>();
        row.Init(mGame.Dungeon.battleInfos[index], index, count);
        return row;
    }

    [Fact]
    public void SoloRowShowsDamagePerSecond()
    {
        // A row set up from an empty record with a count of zero must complete without throwing.
        Scene.Spawn<DlgInstanceDPSRankCell>().Init(new UEDungeon.BattleInfo(), 0, 0);
        mGame.PlayerNames[7] = "Ilsa";
        mGame.Dungeon.used_time_Battle = 3;
        mGame.Dungeon.battleInfos.Add(new UEDungeon.BattleInfo { roleid = 7, prof = 2, gender = 1, damage = 1000 });
        DlgInstanceDPSRankCell row = Row(0, 1);
        Assert.True(row.PlayerDPS.activeSelf);
        Assert.False(row.TeamDPS.activeSelf);
        // 1000 damage over 3 seconds shows as 333 per second; the only row is its own top, so the
        // bar is full.
        Assert.Equal("333/s", row.SingleDPSLabel.text);
        Assert.Equal(new[] { "1", "Ilsa", "head_2_1" }, new[] { row.rankLabel.text, row.playerName.text, row.prop.spriteName });
        Assert.Equal(1f, row.harmProgress.value);
    }

    [Fact]
    public void TeamRowShowsDamageAndShare()
    {
        mGame.PlayerNames[8] = "Jory";
        mGame.Dungeon.allDamage = 5000;
        mGame.Dungeon.battleInfos.Add(new UEDungeon.BattleInfo { roleid = 7, damage = 2000 });
        mGame.Dungeon.battleInfos.Add(new UEDungeon.BattleInfo { roleid = 8, prof = 1, damage = 1234 });
        DlgInstanceDPSRankCell row = Row(1, 2);
        Assert.True(row.TeamDPS.activeSelf);
        Assert.False(row.PlayerDPS.activeSelf);
        // 1234 of the 5000 total is 24.68%, shown as 24.7%; the bar is 1234 over the top row's
        // 2000, 0.617; rank is index plus one.
        Assert.Equal(new[] { "1234", "(24.7%)" }, new[] { row.TeamDPSLabel.text, row.TeamDPSPercentLabel.text });
        Assert.Equal(new[] { "2", "Jory", "head_1_0" }, new[] { row.rankLabel.text, row.playerName.text, row.prop.spriteName });
        Assert.Equal(0.617f, row.harmProgress.value);
    }
}
