// Stand-in for the AdMob banner: no ad service is reached and nothing is shown.
namespace GoogleMobileAds.Api
{
    public enum AdSize { Banner }

    public enum AdPosition { Bottom }

    public class BannerView
    {
        public BannerView(string adUnitId, AdSize size, AdPosition position) { }

        public void Show() { }

        public void Hide() { }
    }
}
