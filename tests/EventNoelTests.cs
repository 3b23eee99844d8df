/*
 * Exercises EventNoelManager through its public calls after seeding the GameContext candy
 * counters, the saved box data or the cached end time. Each test then checks the text and
 * visibility of the shown objects, the cached gems, coins and cards, and the log. EventNoelTests
 * covers the panel, box selection, claims, the countdown and Escape. CandyShopTests covers store
 * packs and candy-for-coin trades through the Billing.Store paid flag. LevelNoelTests covers the
 * level record and its stars. Restart checks call UnityHost.Reset and Start again, so the values
 * they read back must outlive the reset.
 */
using System;
using System.Linq;
using Billing;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EventNoelTests : GameTest
{
    static EventNoelManager Noel => EventNoelManager.Current;

    /// <summary>
    /// Reads the current animation of box id, such as Open, Shake or Closed, which the asserts
    /// treat as the box's state.
    /// </summary>
    static string Box(int id) => Find("box" + id).GetComponent<SetAnimBoxNoel>().currentAnim;

    /// <summary>
    /// Parses countdown text like "4h 59m 58s" into 04:59:58; the format has no days part, so it
    /// only reads times shown for less than a day.
    /// </summary>
    static TimeSpan TimeLeft(string name) => TimeSpan.ParseExact(TextOf(name), @"h\h\ m\ms\s", null);

    /// <summary>
    /// Lists only the shown slots among the seven reward slots, each as index and text, so "2:x1"
    /// means slot 2 shows x1 and hidden slots drop out.
    /// </summary>
    static string[] ShownItems() => Enumerable.Range(0, 7).Where(i => Shown("item" + i)).Select(i => i + ":" + TextOf("item" + i)).ToArray();

    /// <summary>
    /// The two counters move apart: collected drives box progress and the slider, and spendable is
    /// what the candy text shows; with (35, 20) the slider reads 35 and the text 20.
    /// </summary>
    void Candy(int collected, int spendable)
    {
        GameContext.numberCandyEventNoelCollected = collected;
        GameContext.currentNumberCandyEventNoel = spendable;
    }

    [Fact]
    public void ThePanelShowsTheCandyTheBoxesAndTheFirstBox()
    {
        Candy(35, 20);
        SaveDataEventNoel.SetData(0);
        Start();

        Noel.ShowPanelNoel();

        Assert.True(Shown("panelNoel"));
        Assert.Equal(GameContext.ModeGamePlay.Noel, GameContext.currentModeGamePlay);
        Assert.Equal("20", TextOf("candy"));
        Assert.Equal(35, Find("slider4").GetComponent<Slider>().value);
        Assert.Equal(new[] { "Open", "Shake", "Closed" }, new[] { Box(1), Box(2), Box(3) });
        Assert.Equal("60", TextOf("box3"));
        Assert.Equal(new[] { "0:x5", "1:x1000", "2:x1" }, ShownItems());
        Assert.True(Shown("btnClaim"));
        Assert.False(Shown("requireCandy"));
    }

    [Fact]
    public void SelectingABoxShowsItsRewardsInTheirSlotsAndTheCandyStillNeeded()
    {
        Candy(35, 35);
        Start();
        Noel.ShowPanelNoel();

        Noel.SelectBox(4);
        Assert.Equal(new[] { "0:x40", "1:x8000", "5:AutoGatlingGun x15", "6:x5" }, ShownItems());
        Assert.True(Shown("requireCandy"));
        Assert.False(Shown("btnClaim"));
        Assert.Equal("115", TextOf("candyRequire"));

        Noel.SelectBox(3);
        Assert.Equal(new[] { "0:x30", "1:x5000", "4:SkyWraith x10" }, ShownItems());
    }

    [Fact]
    public void ClaimingEveryBoxGrantsItsRewardsOnce()
    {
        Candy(400, 400);
        Start();
        Noel.ShowPanelNoel();

        // Eight selections, 0 to 7, each claimed at once with 400 candy; the totals below are sums
        // over all eight claims.
        for (int i = 0; i < 8; i++)
        {
            Noel.SelectBox(i);
            Noel.ClaimReward();
        }

        Assert.Equal(335, CacheGame.GetGems());
        Assert.Equal(67000, CacheGame.GetCoins());
        Assert.Equal(1, CacheGame.KeySuperRize);
        Assert.Equal(5, CacheGame.GetTotalCardAllPlane());
        Assert.Equal(25, CacheGame.GetTotalCardAllDrone());
        Assert.Equal(new[] { 0, 10, 0, 0, 20, 0, 30 }, DataGame.Current.arrPlanes.Select(p => p.planeData.NumberCardToEvolve));
        Assert.Equal(new[] { 10, 15, 20 }, DataGame.Current.arrDrones.Select(d => d.droneData.CardEvolveDrone));
        Assert.All(Enumerable.Range(1, 8), id => Assert.Equal("Open", Box(id)));
        Assert.True(SaveDataEventNoel.StateItem(7));
        Assert.True(Shown("rewardSuccessPanel"));
        Assert.Equal("Gem x100, Coin x20000, Card_Plane Warlock x30, Card_All_Drone x10", TextOf("rewardSuccessItems"));

        // A second claim on the last selected box only shows a notice and leaves the gems at 335.
        Noel.ClaimReward();
        Assert.Equal("Already claimed", TextOf("noticeText"));
        Assert.Equal(335, CacheGame.GetGems());
    }

    [Fact]
    public void ClaimingWithoutEnoughCandySaysHowMuchIsNeeded()
    {
        Candy(35, 35);
        Start();
        Noel.ShowPanelNoel();
        Noel.SelectBox(2);

        Noel.ClaimReward();

        Assert.Equal("You need 25 candy to claim reward", TextOf("noticeText"));
        Assert.Equal(0, CacheGame.GetGems());
    }

    [Fact]
    public void AskedFromAnotherScreenThePanelOpensAndClosingGoesHome()
    {
        // The flag set by another screen makes Start open the panel, and Start is expected to
        // clear it.
        GameContext.needShowPanelEventNoel = true;
        Start();
        Assert.True(Shown("panelNoel"));
        Assert.False(GameContext.needShowPanelEventNoel);

        // Closing a panel opened this way loads Home and sets the mode back to Campaign.
        Noel.HidePanelNoel();

        Assert.Equal("Home", SceneContext.sceneName);
        Assert.Contains("LoadScene Home", Log);
        Assert.Equal(GameContext.ModeGamePlay.Campaign, GameContext.currentModeGamePlay);
    }

    [Fact]
    public void InNoelModeThePanelOpensAndEscapeHidesTheNewestScreen()
    {
        GameContext.currentModeGamePlay = GameContext.ModeGamePlay.Noel;
        Start();
        Noel.ShowPopupShopCoin();
        Assert.True(Shown("coinShop"));

        // The stub host clears keyDown after one step, so each Escape is a single press, and
        // fifteen frames pass before the screens are checked.
        UnityHost.keyDown = KeyCode.Escape;
        Frames(15);
        Assert.False(Shown("coinShop"));
        Assert.True(Shown("panelNoel"));

        UnityHost.keyDown = KeyCode.Escape;
        Frames(15);
        Assert.False(Shown("panelNoel"));
        Assert.Equal(GameContext.ModeGamePlay.Campaign, GameContext.currentModeGamePlay);
        // Unlike HidePanelNoel after a request from another screen, this path loads no scene.
        Assert.DoesNotContain("LoadScene", Log);
    }

    [Fact]
    public void TheFirstStartSavesTheDefaultEndTimeWhichIsOver()
    {
        // With no end time cached, the default one, already past, is written as DateTime.ToBinary
        // text, and btnNoel stays hidden.
        Start();

        Assert.Equal(new DateTime(2019, 1, 3).ToBinary().ToString(), CacheGame.EndTimeEventNoel);
        Assert.False(Shown("btnNoel"));
    }

    [Fact]
    public void WithADayOrMoreLeftWholeDaysAreShown()
    {
        // With three days and one hour left only whole days are shown, so the extra hour is
        // dropped.
        CacheGame.EndTimeEventNoel = DateTime.Now.AddDays(3).AddHours(1).ToBinary().ToString();
        Start();

        Assert.Equal("3 days", TextOf("timeEvent"));
        Assert.Equal("3", TextOf("timeEventDays"));
    }

    [Fact]
    public void WithLessThanADayLeftTheTimeCountsDownAndTheButtonHidesAtZero()
    {
        var end = DateTime.Now.AddHours(5);
        CacheGame.EndTimeEventNoel = end.ToBinary().ToString();
        Start();
        Noel.ShowPanelNoel();
        Assert.False(Shown("timeEventDays"));
        // Awake saw no less time left than there is now, and whole seconds are shown.
        var shown = TimeLeft("timeEvent");
        Assert.InRange(shown, end - DateTime.Now - TimeSpan.FromSeconds(1), TimeSpan.FromHours(5));
        Assert.Equal(TextOf("timeEvent"), TextOf("btnNoelTime"));

        // Three frames of one second each must take exactly three seconds off the shown countdown.
        Frames(3, 1f);

        Assert.Equal(shown - TimeSpan.FromSeconds(3), TimeLeft("timeEvent"));

        // An end time two seconds away, read by a fresh Start after the reset, runs out within
        // three one-second frames, after which btnNoel is hidden.
        CacheGame.EndTimeEventNoel = DateTime.Now.AddSeconds(2).ToBinary().ToString();
        UnityHost.Reset();
        Start();
        Frames(3, 1f);
        Assert.False(Shown("btnNoel"));
    }

    [Fact]
    public void TheItemInfoButtonOpensItsPopup()
    {
        Start();

        // Invokes the button's click listeners directly, as a tap would.
        Find("infoCandy").GetComponent<Button>().onClick.Invoke();

        Assert.True(Shown("infoItemNoelPopup"));
    }
}

public class CandyShopTests : GameTest
{
    static EventNoelManager Noel => EventNoelManager.Current;

    [Fact]
    public void ThePopupsOpenWithTheStorePricesAndClose()
    {
        Start();
        Noel.ShowPanelNoel();

        Noel.ShowPopupCandyShop();
        // The prices come from the store catalog, where Store.GetPrice gives an empty string for a
        // product it lacks.
        Assert.Equal(new[] { "$9.99", "$4.99", "$0.99" }, new[] { TextOf("priceBigPack"), TextOf("pricePack"), TextOf("priceMiniPack") });
        // Hiding is not immediate: the shop stays shown until frames pass.
        Noel.HidePopupCandyShop();
        Assert.True(Shown("candyShop"));
        Frames(15);
        Assert.False(Shown("candyShop"));
    }

    [Fact]
    public void AnUnpaidPackAddsNoCandy()
    {
        Start();
        Noel.ShowPanelNoel();

        // The store answers unpaid, as the log line shows, so the notice reads Purchase failed and
        // the spendable count stays 0.
        Noel.PurchaseCandy((int)EventNoelManager.PackCandy.Big_Pack);

        Assert.Contains("Store purchase candy_big_pack: unpaid", Log);
        Assert.Equal("Purchase failed", TextOf("noticeText"));
        Assert.Equal(0, GameContext.currentNumberCandyEventNoel);
    }

    [Fact]
    public void APaidPackAddsItsCandyAndRefreshesTheSelectedBox()
    {
        // Store.Purchase answers paid only when this flag is set and the product is in its
        // catalog.
        Store.paid = true;
        Start();
        Noel.ShowPanelNoel();
        Assert.False(Shown("btnClaim"));

        // The mini pack adds 100 to both counters, which makes the selected box claimable;
        // claiming it gives 5 gems.
        Noel.PurchaseCandy((int)EventNoelManager.PackCandy.Mini_Pack);

        Assert.Equal(100, GameContext.currentNumberCandyEventNoel);
        Assert.Equal(100, GameContext.numberCandyEventNoelCollected);
        Assert.Equal("100", TextOf("candy"));
        Assert.True(Shown("btnClaim"));
        Assert.False(Shown("requireCandy"));
        Assert.Equal("Shake", Find("box4").GetComponent<SetAnimBoxNoel>().currentAnim);
        Noel.ClaimReward();
        Assert.Equal(5, CacheGame.GetGems());
    }

    [Fact]
    public void CandyIsTradedForCoinsWhileThereIsEnough()
    {
        GameContext.currentNumberCandyEventNoel = 100;
        GameContext.numberCandyEventNoelCollected = 120;
        Start();
        Noel.ShowPanelNoel();

        // 16000 plus 1500 coins makes the 17500 below, and the second trade uses up the 10 candy
        // set just before, leaving 0.
        Noel.Buy16000Coin();
        GameContext.currentNumberCandyEventNoel = 10;
        Noel.Buy1500Coin();
        Assert.Equal(17500, CacheGame.GetCoins());
        Assert.Equal("0", TextOf("candy"));

        // With no candy left the trade is refused and the coins stay at 17500; spending leaves the
        // collected 120 alone, so box 4 still shakes.
        Noel.Buy90000Coin();
        Assert.Equal("Not enough Candys", TextOf("noticeText"));
        Assert.Equal(17500, CacheGame.GetCoins());
        Assert.Equal("Shake", Find("box4").GetComponent<SetAnimBoxNoel>().currentAnim);
    }
}

public class LevelNoelTests : GameTest
{
    [Fact]
    public void StarsOnlyGoUpEachModeKeepsItsBestAndTheRecordIsSaved()
    {
        Start();
        var noel = EventNoelManager.Current;
        // A lost run gives no stars, yet 900 ends as the Easy best because the later 800 win does
        // not lower it; Hard keeps 5000 over 4000.
        noel.SetDataLevelNoel(GameContext.ModeLevel.Easy, 900, false);
        Assert.Equal(0, noel.dataLevelNoel.numberStar);

        noel.SetDataLevelNoel(GameContext.ModeLevel.Hard, 5000, true);
        noel.SetDataLevelNoel(GameContext.ModeLevel.Hard, 4000, true);
        noel.SetDataLevelNoel(GameContext.ModeLevel.Normal, 3000, true);
        noel.SetDataLevelNoel(GameContext.ModeLevel.Easy, 800, true);

        UnityHost.Reset();
        Start();
        var saved = EventNoelManager.Current.dataLevelNoel;
        Assert.Equal(new[] { 3, 900, 3000, 5000 }, new[] { saved.numberStar, saved.scoreEasy, saved.scoreNormal, saved.scoreHard });
    }

    [Fact]
    public void PlayingPassesTheStarsAndOpensTheRewardPanelWithATap()
    {
        Start();
        EventNoelManager.Current.SetDataLevelNoel(GameContext.ModeLevel.Normal, 10, true);

        EventNoelManager.Current.GoToPlayLevelNoel();

        // After a Normal win recorded at 10 points, 2 stars are passed on for the current level.
        Assert.Equal(2, GameContext.numberStarCurrentLvl);
        Assert.True(Shown("rewardStagePanel"));
        Assert.Contains("PlayUISound tap", Log);
    }
}
