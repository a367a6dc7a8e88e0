using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using NS_AdMobVelvavel.NS_API;

namespace NS_AdMobVelvavel
{
    /// <summary>
    /// Banner at the top of the screen; AdsSizeHelper gives the height the game GUI leaves free.
    /// </summary>
    public class AdMobVelvavelBanner
    {
        private static AdMobVelvavelBanner instance;
        public static AdMobVelvavelBanner Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AdMobVelvavelBanner();
                }
                return instance;
            }
        }

        private IGoogleMobileAdsBannerClient client;

        private AdMobVelvavelBanner()
        {
            client = new DummyClient(null);
            client.CreateBannerView(Settings.AdMobBannerID, AdSize.SmartBanner, AdPosition.Top);
            client.LoadAd(AdMobAdRequestDefault.Create());
        }

        public void Show()
        {
            client.ShowBannerView();
        }

        public void Hide()
        {
            client.HideBannerView();
        }
    }
}
