/*
 * Checks the NativeManager bridge: the country and push-token callbacks, the escaped logger
 * string, and messages delivered by name to the NativeManager object, which update DataManager.
 */
using System;
using DraleRia;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class NativeManagerTests
{
    [Fact]
    public void TheBridgeAnswersAndTheDeviceMessagesArrive()
    {
        DataManager DM = TestGame.Start();
        string country = null, token = null;
        NativeManager.GetCountry(answer => country = answer);
        NativeManager.GetPushToken(answer => token = answer);
        NativeManager.GetLogger();

        Assert.Equal(System.Globalization.RegionInfo.CurrentRegion.TwoLetterISORegionName, country);
        Assert.False(string.IsNullOrEmpty(token));
        // The logger text is escaped, so it contains no raw slash. It holds the escaped data path
        // and the unique id.
        Assert.DoesNotContain("/", NativeManager.Logger);
        Assert.Contains(Uri.EscapeDataString(Application.dataPath), NativeManager.Logger);
        Assert.Contains(DM.UniqueID, NativeManager.Logger);

        NativeManager native = NativeManager.instance;
        // SendMessage calls the handler by its method name on the object found by name.
        GameObject.Find("NativeManager").SendMessage("GcmTokenCallback", token);
        GameObject.Find("NativeManager").SendMessage("TodayRewardOn", "");
        Assert.Equal(token, DM.mToken);
        Assert.True(native.mGCMInitFlag);
        Assert.True(DM.GM.TodayRewardButtonObject.activeSelf);
        Assert.True(DM.mTodayRewardFlag && DM.mCouponPopupTodayRewardUseFlag);
    }

    [Fact]
    public void AnEmptyTokenKeepsTheStoredOneAndStillSetsTheFlag()
    {
        DataManager DM = TestGame.Start();
        DM.mToken = "kept";
        // An empty token leaves the stored token untouched but still sets the GCM flag.
        NativeManager.instance.GcmTokenCallback("");
        Assert.Equal("kept", DM.mToken);
        Assert.True(NativeManager.instance.mGCMInitFlag);
    }

    [Fact]
    public void TodayRewardOnActsOnlyInTheSceneAndNeedsNoGameManager()
    {
        DataManager DM = TestGame.Start();
        SceneManager.LoadScene("Title");
        // In the Title scene, TodayRewardOn does nothing.
        NativeManager.instance.TodayRewardOn(null);
        Assert.False(DM.mTodayRewardFlag);

        SceneManager.LoadScene("Scene");
        Assert.True(DM.GM == null);
        // In Scene, it sets both flags even though DM.GM is null.
        NativeManager.instance.TodayRewardOn(null);
        Assert.True(DM.mTodayRewardFlag && DM.mCouponPopupTodayRewardUseFlag);
    }
}
