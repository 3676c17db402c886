/*
 * Shows the bottom banner ad as soon as the component wakes. It keeps a static Instance and a flag
 * that records whether the banner was last asked to show or hide.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The ads: the bottom banner, shown from the start.
/// </summary>
public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;

    private BannerView mBottomBanner;
    public bool mBottomBannerShowFlag;

    void Awake()
    {
        Instance = this;
        mBottomBanner = new BannerView(Common.BannerAdKey, AdSize.Banner, AdPosition.Bottom);
        ChangeBottomBannerState(true);
    }

    public void ChangeBottomBannerState(bool show)
    {
        mBottomBannerShowFlag = show;
        if (show)
            mBottomBanner.Show();
        else
            mBottomBanner.Hide();
    }
}
