/*
 * Opens the free factory popup for each reward type and checks claims, daily counts, wait timers,
 * day rollover, weighted lottery picks, and saving and reloading through DataManager. Open creates
 * the popup through PopupManager, sets its type and runs ten frames so the labels are filled
 * before the assertions.
 */
using System;
using HDDefine;
using HDPopup;
using Xunit;

public class FreeFactoryPopupTests
{
    static FreeFactoryPopup Open(FreeFactoryType type)
    {
        FreeFactoryPopup popup = PopupManager.instance.CreatePopup<FreeFactoryPopup>(PopupType.FreeFactoryPopup);
        popup.Setting(type);
        Host.Frames(10);
        return popup;
    }

    [Fact]
    public void AClaimGrantsTheRewardSavesAndStartsTheWait()
    {
        DataManager DM = TestGame.Start();
        FreeFactoryPopup popup = Open(FreeFactoryType.Gold);
        // The bottom banner is hidden while the popup is open and shown again once it closes.
        Assert.False(AdsManager.Instance.mBottomBannerShowFlag);
        Assert.Equal("Ready to claim!", popup.ReaminTimeLabel.text);

        popup.ClickGetItem();
        Host.Frames(2);

        // One gold claim adds FreeGoldADRewardValue, lowers the daily count to 19, shows a toast
        // and starts a wait of under a minute. The button turns grey during the wait.
        Assert.Equal(Common.FreeGoldADRewardValue, DM.mGold);
        Assert.Equal("Claims left today: 19", popup.TodayCountLabel.text);
        Assert.Equal("You got 20,000 gold!", PopupManager.instance.ToastLabel.text);
        Assert.StartsWith("Next claim in 00:5", popup.ReaminTimeLabel.text);
        Assert.Equal(HDUtil.hexToColor("777777"), popup.ButtonSprite.color);

        // With half a second left, the label reads 00:00. A wait date in the past switches it back
        // to ready and restores the white button colour.
        DM.FreeGoldADWaitDate = HDTime.Time.AddSeconds(0.5);
        Host.Frames(1);
        Assert.Equal("Next claim in 00:00", popup.ReaminTimeLabel.text);
        DM.FreeGoldADWaitDate = HDTime.Time.AddSeconds(-1.5);
        Host.Frames(1);
        Assert.Equal("Ready to claim!", popup.ReaminTimeLabel.text);
        Assert.Equal(HDUtil.hexToColor("FFFFFF"), popup.buttonObject.defaultColor);

        popup.CloseGamblePopup();
        Assert.True(AdsManager.Instance.mBottomBannerShowFlag);
        Assert.Null(UnityEngine.Object.FindObjectOfType<FreeFactoryPopup>());
    }

    [Fact]
    public void NoClaimWithoutACountLeftOrInsideTheWait()
    {
        DataManager DM = TestGame.Start();
        DM.sFreeMagicStoneFactoryTodayCount.Value = 0;
        FreeFactoryPopup stones = Open(FreeFactoryType.MagicStone);
        Assert.StartsWith("No claims left today. Reset in", stones.ReaminTimeLabel.text);
        // With no claims left, the claim adds nothing.
        stones.ClickGetItem();
        Assert.Equal(0, DM.mCash);

        DM.FreeTicketADWaitDate = HDTime.Time.AddSeconds(30);
        FreeFactoryPopup tickets = Open(FreeFactoryType.Ticket);
        // Inside the wait, a ticket claim adds no tickets and leaves the daily count at its
        // maximum.
        tickets.ClickGetItem();
        Assert.Equal(new[] { 0, 0, 0, 0 }, DM.vDungeonTicket);
        Assert.Equal(Common.FreeTicketADDailyMaxCount, DM.sFreeTicketADTodayCount.Value);
    }

    [Fact]
    public void ANewDayStartsTheCountsAgain()
    {
        DataManager DM = TestGame.Start();
        DM.sFreeGambleFactoryTodayCount.Value = 0;
        DM.sFreeGoldADTodayCount.Value = 3;
        // Within the same day, a count of zero is not refilled.
        Host.Frames(1);
        Assert.Equal(0, DM.sFreeGambleFactoryTodayCount.Value);

        // Moving mSaveDay back one day makes the next frame reset every daily count to its
        // maximum.
        DM.mSaveDay = HDTime.Time.Date.AddDays(-1);
        Host.Frames(1);
        Assert.Equal(Common.FreeGambleFactoryDailyMaxCount, DM.sFreeGambleFactoryTodayCount.Value);
        Assert.Equal(Common.FreeGoldADDailyMaxCount, DM.sFreeGoldADTodayCount.Value);
    }

    [Fact]
    public void GetLotteryPicksByWeight()
    {
        DataManager DM = TestGame.Start();
        int[] picks = new int[Common.FreeMagicLottery.Length];
        for (int i = 0; i < 10000; i++)
            picks[DM.GetLottery(Common.FreeMagicLottery)]++;
        // Over 10,000 draws, the hit counts for indices 0 and 1 must fall within these ranges.
        Assert.InRange(picks[0], 8800, 9200);
        Assert.InRange(picks[1], 800, 1100);

        for (int i = 0; i < 1000; i++)
            Assert.True(DM.GetLottery(Common.BestGamblePer) >= 3);
    }

    [Fact]
    public void SavedDataIsReadBackAtStart()
    {
        DataManager DM = TestGame.Start();
        FreeFactoryPopup popup = Open(FreeFactoryType.Gamble);
        popup.ClickGetItem();
        DateTime wait = DM.FreeGambleFactoryWaitDate;
        int[] tickets = (int[])DM.vGambleTicket.Clone();

        // After the DataManager is destroyed, reading instance gives a new one. That new instance
        // reads back the count, wait date and tickets saved by the claim.
        UnityEngine.Object.Destroy(DM.gameObject);
        DataManager loaded = DataManager.instance;

        Assert.NotSame(DM, loaded);
        Assert.Equal(Common.FreeGambleFactoryDailyMaxCount - 1, loaded.sFreeGambleFactoryTodayCount.Value);
        Assert.Equal(wait, loaded.FreeGambleFactoryWaitDate);
        Assert.Equal(tickets, loaded.vGambleTicket);
        Assert.NotEqual(0, tickets[0] + tickets[1]);
    }
}
