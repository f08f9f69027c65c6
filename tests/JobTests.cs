/*
 * Tests that build a new Example for each test and drive it as Main does. Each test either sets
 * the static phbstr and presses leaderboard buttons, checking the panel's texts and visibility, or
 * sends pickups into the player's collider. The pickup tests then check gold and potion stock,
 * skill counters, the shown message and colour, the saved positions and the destroyed flag.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static PickItemSC.ItemENUM;

// Joined, pressed and touched as the example does.
public class JobTests
{
    /// <summary>
    /// xUnit makes a new class instance for each test, so stock and counters start at zero; phbstr
    /// is static and is set by each test that reads it.
    /// </summary>
    private readonly Example example = new Example();
    private PlayerSC player => example.gameManager.player;
    private PlayerSkill skill => example.gameManager.playerSkill;
    private string message => example.uiManager.pickItemText.text;

    private PickItemSC Touch(PickItemSC.ItemENUM _item)
    {
        return example.Touch(_item, example.playerCollider);
    }

    [Fact]
    public void BoardButtonShowsItsOwnTwentyLines()
    {
        PHB phb = example.phb;
        // A hundred lines from "n0,0" to "n99,99", then one dashed line.
        PHB.phbstr = string.Join("\r\n", Enumerable.Range(0, 100).Select(i => "n" + i + "," + i)) + "\r\n-r";
        // The battle-report button is pressed first, so the checks show that PHBnowta replaces its
        // texts, clears the report and shows both buttons again.
        phb.PHBTZJL();
        phb.PHBnowta();
        Assert.Equal("今日爬塔排行榜 单位:层数", phb.teitou.text);
        // Enumerable.Range(20, 20) yields 20 through 39, so the expected names run from n20 to
        // n39.
        Assert.Equal(string.Join("\r\n", Enumerable.Range(20, 20).Select(i => "n" + i)), phb.nemetmp.text);
        Assert.Equal(string.Join("\r\n", Enumerable.Range(20, 20)), phb.couttmp.text);
        Assert.Equal("", phb.tiaozhanjilu.text);
        Assert.True(phb.b1.gameObject.activeSelf && phb.b2.gameObject.activeSelf && phb.panl.activeSelf);
    }

    [Fact]
    public void BattleReportButtonShowsTheTextAfterTheFirstDash()
    {
        PHB phb = example.phb;
        PHB.phbstr = "n,1\r\n-a\r\nb-c";
        phb.PHBTZJL();
        Assert.Equal("最近10条战报", phb.teitou.text);
        Assert.Equal("a\r\n\r\nb", phb.tiaozhanjilu.text);
        Assert.Equal("", phb.nemetmp.text + phb.couttmp.text);
        Assert.False(phb.b1.gameObject.activeSelf || phb.b2.gameObject.activeSelf);
        Assert.True(phb.panl.activeSelf);
    }

    [Fact]
    public void CoinGivesOneGoldAndIsGone()
    {
        // With this stray point in the list, the coin is placed at (2,0,0), and only the coin's
        // own point may go.
        example.mapManager.saveGoldPiont.Add(new Vector3(9, 9, 9));
        PickItemSC pickItem = Touch(金币);
        Assert.Equal(1, player.Gold);
        Assert.Equal("金币 + 1", message);
        Assert.Equal(1, skill.intXY);
        Assert.Equal(new[] { new Vector3(9, 9, 9) }, example.mapManager.saveGoldPiont);
        Assert.True(pickItem.gameObject.destroyed);
    }

    /// <summary>
    /// The rows expect: with XY 100, 2 gold without scletgerorr and 4 with it at 3; with XY 0 and
    /// scletgerorr 3, 3 gold while the message still says 1.
    /// </summary>
    [Theory]
    [InlineData(100, 0, 2, "金币 + 2 (幸运)")]
    [InlineData(0, 3, 3, "金币 + 1")]
    [InlineData(100, 3, 4, "金币 + 2 (幸运)")]
    public void CoinAmountFollowsLuckAndScletgerorr(int _xy, int _scletgerorr, int _gold, string _message)
    {
        skill.XY = _xy;
        player.scletgerorr = _scletgerorr;
        Touch(金币);
        Assert.Equal(_gold, player.Gold);
        Assert.Equal(_message, message);
    }

    [Theory]
    [InlineData(红瓶, 10, 8, 1, 0, "红药水 + 1", 0.8627451f)]
    [InlineData(蓝瓶, 8, 10, 0, 1, "蓝药水 + 1", 0.11764706f)]
    [InlineData(红蓝瓶, 10, 10, 1, 1, "红 蓝药水 + 1", 1f)]
    public void PotionTrainsOnlyFromTenInStock(PickItemSC.ItemENUM _item, int _hp, int _mp, int _yg, int _hl, string _message, float _red)
    {
        // Both stocks start at 8: the first touch takes the touched one to 9 and trains nothing,
        // the second takes it to 10 and trains once.
        player.HPItem = 8;
        player.MPItem = 8;
        Touch(_item);
        Assert.Equal(0, skill.intYG + skill.intHL);
        Touch(_item);
        Assert.Equal(new[] { _hp, _mp, _yg, _hl }, new[] { player.HPItem, player.MPItem, skill.intYG, skill.intHL });
        Assert.Equal(_message, message);
        Assert.Equal(_red, example.uiManager.pickItemText.color.r);
        // The positions of both pickups have been removed.
        Assert.Empty(example.SavedPoints(_item));
    }

    [Fact]
    public void RedAndBluePotionNeedsBothStocksAtTen()
    {
        // The blue stock stays at 0, so a stock of 20 red alone does not train.
        player.HPItem = 20;
        Touch(红蓝瓶);
        Assert.Equal(0, skill.intYG + skill.intHL);
    }

    [Theory]
    [InlineData(false, 10, 5, 10)]
    [InlineData(true, 10, 29, 72)]
    [InlineData(true, 67, 234, 734)]
    [InlineData(true, 101, 802, 4504)]
    public void CoinPileGivesTheAmountOfItsBand(bool _isSLMT, int _layer, int _min, int _max)
    {
        example.gameManager.isSLMT = _isSLMT;
        example.gameManager.SLMZTLayer = _layer;
        // The amount is random: twenty pickups make a wrong band all but certain to show.
        for (int i = 1; i <= 20; i++)
        {
            int gold = player.Gold;
            Touch(金币堆);
            Assert.InRange(player.Gold - gold, _min, _max);
            Assert.Equal("金币加 + " + (player.Gold - gold), message);
            // Each pile adds 5 to intXY, so after i piles it reads 5 * i.
            Assert.Equal(5 * i, skill.intXY);
        }
        Assert.Empty(example.mapManager.saveGoldPiont);
    }

    [Fact]
    public void OtherColliderChangesNothing()
    {
        // The collider sits on a GameObject tagged "Enemy", not "Player".
        PickItemSC pickItem = example.Touch(金币, new GameObject { tag = "Enemy" }.AddComponent<Collider2D>());
        Assert.Equal(0, player.Gold + skill.intXY);
        Assert.Single(example.mapManager.saveGoldPiont);
        // The text was never set, so a rejected touch leaves it null.
        Assert.Null(message);
        Assert.False(pickItem.gameObject.destroyed);
    }
}
